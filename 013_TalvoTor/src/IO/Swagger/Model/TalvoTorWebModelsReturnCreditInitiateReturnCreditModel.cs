using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that starts returning a credit. It names the transaction, the source purse, the
    /// amount, notes and the security data.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsReturnCreditInitiateReturnCreditModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsReturnCreditInitiateReturnCreditModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsReturnCreditInitiateReturnCreditModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsReturnCreditInitiateReturnCreditModel" /> class.
        /// </summary>
        /// <param name="TransId">TransId.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsReturnCreditInitiateReturnCreditModel(long TransId = default(long), string FromPurse = default(string), string Notes = default(string), decimal Amount = default(decimal), TalvoTorCoreDataTransactionSecurityData SecurityData = default(TalvoTorCoreDataTransactionSecurityData)) {
            // A TransId of 0 and an Amount of 0 are neither assigned nor emitted, so a request
            // built with them carries no such fields.
            if(TransId != default(long))
            {
                this.TransId = TransId;
            }
            // FromPurse is null either way when null is passed; the test changes nothing.
            if(FromPurse != null)
            {
                this.FromPurse = FromPurse;
            }
            if(Amount != default(decimal))
            {
                this.Amount = Amount;
            }
            // Notes and SecurityData are stored as given, and SecurityData is held by reference.
            this.Notes = Notes;
            this.SecurityData = SecurityData;
        }
        
        /// <summary>
        /// Gets or Sets TransId
        /// </summary>
        [DataMember(Name="TransId", EmitDefaultValue=false)]
        public long TransId { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
