using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Pair of token strings. Either one is omitted from JSON when null, so a reader must check
    /// both for null.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginTokensResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginTokensResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginTokensResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginTokensResult" /> class.
        /// </summary>
        /// <param name="Token">Token.</param>
        /// <param name="RefreshToken">RefreshToken.</param>
        public TalvoTorWebModelsLoginTokensResult(string Token = default(string), string RefreshToken = default(string))
        {
                // Both tokens are stored as given, null included, with no check between them.
                this.Token = Token;
                this.RefreshToken = RefreshToken;
        }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name="Token", EmitDefaultValue=false)]
        public string Token { get; set; }

        /// <summary>
        /// Gets or Sets RefreshToken
        /// </summary>
        [DataMember(Name="RefreshToken", EmitDefaultValue=false)]
        public string RefreshToken { get; set; }
    }
}
