using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// TransactionId is a long and SystemId an int. A value of 0 in either is omitted from the
    /// output, like the zero decimals, because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmTransactionCreditReturnDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionCreditReturnDetailsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmTransactionCreditReturnDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionCreditReturnDetailsModel" /> class.
        /// </summary>
        /// <param name="TransactionId">TransactionId.</param>
        /// <param name="ToPurse">ToPurse.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="Comission">Comission.</param>
        /// <param name="SmsComission">SmsComission.</param>
        /// <param name="Protection">Protection.</param>
        /// <param name="SystemId">SystemId.</param>
        public TalvoTorWebModelsWmTransactionCreditReturnDetailsModel(long TransactionId = 0, string ToPurse = null, string FromPurse = null, decimal Amount = 0, string Notes = null, decimal Comission = 0, decimal SmsComission = 0, string Protection = null, int SystemId = 0)
        {
            // Transaction id 0 is dropped on serialization and cannot be sent explicitly.
            this.TransactionId = TransactionId;
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            // Decimal amounts keep exact values, for example 12.34 plus 0.12 equals 12.46.
            this.Amount = Amount;
            this.Notes = Notes;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
            // Protection is stored as a plain string, as given.
            this.Protection = Protection;
            // SystemId 0 is omitted on output.
            this.SystemId = SystemId;
        }
        
        /// <summary>
        /// Gets or Sets TransactionId
        /// </summary>
        [DataMember(Name="TransactionId", EmitDefaultValue=false)]
        public long TransactionId { get; set; }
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
