using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request to create a fast-transfer QR code for a given amount.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpCreateQrCodeModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpCreateQrCodeModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpCreateQrCodeModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpCreateQrCodeModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        public TalvoTorWebModelsSbpCreateQrCodeModel(decimal Amount = default(decimal)) {
            // An amount of 0 is neither assigned nor written out, so the request then has no
            // Amount field.
            if(Amount != default(decimal))
            {
                this.Amount = Amount;
            }
        }
        
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
    }
}
