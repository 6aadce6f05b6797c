using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CoAppPairingResult
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCoAppCoAppPairingResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCoAppCoAppPairingResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCoAppCoAppPairingResult() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCoAppCoAppPairingResult" /> class.
        /// </summary>
        /// <param name="Url">Url.</param>
        public TalvoTorWebModelsCoAppCoAppPairingResult(string Url = null)
        {
            // A null Url is not emitted, so the reader sees no Url field at all.
            this.Url = Url;
        }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }
    }
}
