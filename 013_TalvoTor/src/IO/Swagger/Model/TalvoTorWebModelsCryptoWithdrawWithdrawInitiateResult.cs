using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult
    { 
        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name="InvoiceId", EmitDefaultValue=false)]
        public long InvoiceId { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult" /> class.
        /// </summary>
        /// <param name="InvoiceId">InvoiceId.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult(long InvoiceId = default(long))
        {
            // The guard only skips a zero. The property already defaults to 0, so the result is
            // the same either way. A zero InvoiceId is also left out of the JSON because of
            // EmitDefaultValue=false.
            if (InvoiceId != 0L) {
            this.InvoiceId = InvoiceId;
            }
        }
    }
}
