using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// Defines TalvoTorWebModelsMarketCurrency
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsMarketCurrency {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCurrency" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsMarketCurrency() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCurrency" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsMarketCurrency(string Name = null) {
            // A null Name is left out of the JSON output because its DataMember sets
            // EmitDefaultValue to false. The MessagePack key is the property name "Name", since
            // keyAsPropertyName is true.
            this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
