using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCorrespondentGroupCreateGroupModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentGroupCreateGroupModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupCreateGroupModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentGroupCreateGroupModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupCreateGroupModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsCorrespondentGroupCreateGroupModel(string Name = default(string))
        {
            // A null Name leaves the property null, and a null Name is absent from the serialised
            // body.
            if (Name != null)
                this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }
}
