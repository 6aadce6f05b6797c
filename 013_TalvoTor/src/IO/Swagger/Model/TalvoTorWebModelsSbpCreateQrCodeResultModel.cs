using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Response to QR code creation, holding the URL to open next.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpCreateQrCodeResultModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpCreateQrCodeResultModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpCreateQrCodeResultModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpCreateQrCodeResultModel" /> class.
        /// </summary>
        /// <param name="RedirectUrl">RedirectUrl.</param>
        public TalvoTorWebModelsSbpCreateQrCodeResultModel(string RedirectUrl = default(string)) {
            // A null URL is left out of the output, so readers have to allow for it being missing.
            this.RedirectUrl = RedirectUrl;
        }
        
        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [DataMember(Name="RedirectUrl", EmitDefaultValue=false)]
        public string RedirectUrl { get; set; }
    }
}
