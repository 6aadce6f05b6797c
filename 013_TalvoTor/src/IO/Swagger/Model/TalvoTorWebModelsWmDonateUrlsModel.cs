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
    /// TalvoTorWebModelsWmDonateUrlsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateUrlsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateUrlsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateUrlsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateUrlsModel" /> class.
        /// </summary>
        /// <param name="Universal">Universal.</param>
        /// <param name="Telegram">Telegram.</param>
        public TalvoTorWebModelsWmDonateUrlsModel(string Universal = null, string Telegram = null)
        {
            // Both links are optional, and each one that is null is left out of the JSON.
            this.Universal = Universal;
            // Empty strings are not null, so they are still written to the JSON.
            this.Telegram = Telegram;
        }
        
        /// <summary>
        /// Gets or Sets Universal
        /// </summary>
        [DataMember(Name="Universal", EmitDefaultValue=false)]
        public string Universal { get; set; }

        /// <summary>
        /// Gets or Sets Telegram
        /// </summary>
        [DataMember(Name="Telegram", EmitDefaultValue=false)]
        public string Telegram { get; set; }
    }
}
