using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsOuterLinkOuterLinkModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsOuterLinkOuterLinkModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOuterLinkOuterLinkModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsOuterLinkOuterLinkModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOuterLinkOuterLinkModel" /> class.
        /// </summary>
        /// <param name="Url">Url.</param>
        /// <param name="Token">Token.</param>
        public TalvoTorWebModelsOuterLinkOuterLinkModel(string Url = default(string), string Token = default(string))
        {
            // Url and Token are copied as given, and either may be null. A null one is omitted
            // from the output.
            this.Url = Url;
            this.Token = Token;
        }
        
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name="Token", EmitDefaultValue=false)]
        public string Token { get; set; }
    }
}
