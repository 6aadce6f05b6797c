using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Request body. A 0 Amount is omitted on output rather than sent as 0, and ToPhone is not
    /// format-checked here.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="ToPhone">ToPhone.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel(decimal Amount = 0, string ToPhone = null, string FromPurse = null, string Notes = null, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Decimal keeps exact values, for example 0.1 stays exactly 0.1.
            this.Amount = Amount;
            this.ToPhone = ToPhone;
            this.FromPurse = FromPurse;
            this.Notes = Notes;
            // Security data is stored by reference, and a null value is omitted.
            this.SecurityData = SecurityData;
        }
        
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets ToPhone
        /// </summary>
        [DataMember(Name="ToPhone", EmitDefaultValue=false)]
        public string ToPhone { get; set; }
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
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
