using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Tradable tool. Id zero is omitted when serialized.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxToolModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxToolModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxToolModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxToolModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxToolModel(string Name = default(string), string DetailsUrl = default(string), int Id = default(int))
        {
            // A zero Id is skipped, which leaves the default zero.
            if(Id != 0)
                this.Id = Id;
            this.Name = Name;
            this.DetailsUrl = DetailsUrl;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets DetailsUrl
        /// </summary>
        [DataMember(Name = "DetailsUrl", EmitDefaultValue = false)]
        public string DetailsUrl { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }
    }
}
