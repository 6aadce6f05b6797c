using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateCreateStickerResult
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateCreateStickerResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateStickerResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateCreateStickerResult() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateStickerResult" /> class.
        /// </summary>
        /// <param name="StickerUrl">StickerUrl.</param>
        public TalvoTorWebModelsWmDonateCreateStickerResult(string StickerUrl = null) {
            // StickerUrl is stored as given. A null value is left out of the output, so readers
            // should expect the field to be missing.
            this.StickerUrl = StickerUrl;
        }
        
        /// <summary>
        /// Gets or Sets StickerUrl
        /// </summary>
        [DataMember(Name="StickerUrl", EmitDefaultValue=false)]
        public string StickerUrl { get; set; }
    }
}
