using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Mirrors the credit-return details, with InvoiceId in place of TransactionId. A value of 0 in
    /// any numeric member is omitted on output, because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel" /> class.
        /// </summary>
        /// <param name="InvoiceId">InvoiceId.</param>
        /// <param name="ToPurse">ToPurse.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="Comission">Comission.</param>
        /// <param name="SmsComission">SmsComission.</param>
        /// <param name="Protection">Protection.</param>
        /// <param name="SystemId">SystemId.</param>
        public TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel(long InvoiceId = 0, string ToPurse = null, string FromPurse = null, decimal Amount = 0, string Notes = null, decimal Comission = 0, decimal SmsComission = 0, string Protection = null, int SystemId = 0)
        {
            // Invoice id 0 cannot be sent explicitly, because it serializes as absent.
            this.InvoiceId = InvoiceId;
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            // Decimal amounts keep exact values.
            this.Amount = Amount;
            this.Notes = Notes;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
            // Protection is a plain string, stored as given.
            this.Protection = Protection;
            this.SystemId = SystemId;
        }
        
        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name="InvoiceId", EmitDefaultValue=false)]
        public long InvoiceId { get; set; }
        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name="Comission", EmitDefaultValue=false)]
        public decimal Comission { get; set; }
        /// <summary>
        /// Gets or Sets SmsComission
        /// </summary>
        [DataMember(Name="SmsComission", EmitDefaultValue=false)]
        public decimal SmsComission { get; set; }
        /// <summary>
        /// Gets or Sets Protection
        /// </summary>
        [DataMember(Name="Protection", EmitDefaultValue=false)]
        public string Protection { get; set; }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
    }
}
