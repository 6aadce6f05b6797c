using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Carries a refresh token. A null RefreshToken is left out of the JSON, so the body then has
    /// no RefreshToken key.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginRefreshTokenModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginRefreshTokenModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginRefreshTokenModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginRefreshTokenModel" /> class.
        /// </summary>
        /// <param name="RefreshToken">RefreshToken.</param>
        public TalvoTorWebModelsLoginRefreshTokenModel(string RefreshToken = default(string))
        {
                // A null RefreshToken is skipped and stays null. An empty string is stored and
                // written.
                if (RefreshToken != null)
                {
                    this.RefreshToken = RefreshToken;
                }
        }

        /// <summary>
        /// Gets or Sets RefreshToken
        /// </summary>
        [DataMember(Name="RefreshToken", EmitDefaultValue=false)]
        public string RefreshToken { get; set; }
    }
}
