using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorCreateEventModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorCreateEventModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorCreateEventModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorCreateEventModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorCreateEventModel" /> class.
        /// </summary>
        /// <param name="Text">Text.</param>
        /// <param name="Files">Files.</param>
        /// <param name="Group">Group.</param>
        /// <param name="Geo">Geo.</param>
        public TalvoTorWebModelsCaldeTorCreateEventModel(string Text = null, List<string> Files = null, string Group = null, TalvoTorWebModelsCaldeTorPostEventGeoFormModel Geo = null)
        {
            // Every argument is a reference type and is assigned as given, even when null. Null
            // ones are dropped from the JSON, and Geo is serialized as a nested object when
            // present.
            this.Text = Text;
            this.Files = Files;
            this.Group = Group;
            // Geo is shared by reference with the caller and is not copied.
            this.Geo = Geo;
        }
        
        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Files
        /// </summary>
        [DataMember(Name="Files", EmitDefaultValue=false)]
        public List<string> Files { get; set; }

        /// <summary>
        /// Gets or Sets Group
        /// </summary>
        [DataMember(Name="Group", EmitDefaultValue=false)]
        public string Group { get; set; }

        /// <summary>
        /// Gets or Sets Geo
        /// </summary>
        [DataMember(Name="Geo", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorPostEventGeoFormModel Geo { get; set; }
    }
}
