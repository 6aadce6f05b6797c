using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateEditLinkResult
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateEditLinkResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateEditLinkResult() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkResult" /> class.
        /// </summary>
        /// <param name="BackgroundImageUrl">BackgroundImageUrl.</param>
        /// <param name="AvatarImageUrl">AvatarImageUrl.</param>
        public TalvoTorWebModelsWmDonateEditLinkResult(string BackgroundImageUrl = null, string AvatarImageUrl = null) {
            // Both URLs are stored as given, and null ones are not serialized.
            this.BackgroundImageUrl = BackgroundImageUrl;
            this.AvatarImageUrl = AvatarImageUrl;
        }
        
        /// <summary>
        /// Gets or Sets BackgroundImageUrl
        /// </summary>
        [DataMember(Name="BackgroundImageUrl", EmitDefaultValue=false)]
        public string BackgroundImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets AvatarImageUrl
        /// </summary>
        [DataMember(Name="AvatarImageUrl", EmitDefaultValue=false)]
        public string AvatarImageUrl { get; set; }
    }
}
