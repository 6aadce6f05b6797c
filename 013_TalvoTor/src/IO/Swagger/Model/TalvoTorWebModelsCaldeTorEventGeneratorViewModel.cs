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
    /// TalvoTorWebModelsCaldeTorEventGeneratorViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorEventGeneratorViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorEventGeneratorViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorEventGeneratorViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorEventGeneratorViewModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Desc">Desc.</param>
        /// <param name="Url">Url.</param>
        /// <param name="Icons">Icons.</param>
        /// <param name="GroupName">GroupName.</param>
        public TalvoTorWebModelsCaldeTorEventGeneratorViewModel(int Id = default(int), string Name = null, string Desc = null, string Url = null, List<TalvoTorWebModelsCaldeTorIconViewModel> Icons = null, string GroupName = null)
        {
            // An Id of zero is skipped and never emitted, so a generator with id 0 would look
            // unidentified to a receiver.
            if(Id != default(int))
            {
                this.Id = Id;
            }
            // The strings and the Icons list are assigned as given. Null ones are omitted on
            // serialization, and Icons is shared by reference.
            this.Name = Name;
            this.Desc = Desc;
            this.Url = Url;
            this.Icons = Icons;
            this.GroupName = GroupName;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [DataMember(Name="Desc", EmitDefaultValue=false)]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Icons
        /// </summary>
        [DataMember(Name="Icons", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorIconViewModel> Icons { get; set; }

        /// <summary>
        /// Gets or Sets GroupName
        /// </summary>
        [DataMember(Name="GroupName", EmitDefaultValue=false)]
        public string GroupName { get; set; }
    }
}
