using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for an automated loan request against a tender identified by TenderId. MessagePack keys
    /// are the property names, so renaming a property changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtAutomateLoanRequestModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAutomateLoanRequestModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtAutomateLoanRequestModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAutomateLoanRequestModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Period">Period.</param>
        /// <param name="TenderId">TenderId.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtAutomateLoanRequestModel(string Purse = null, decimal Amount = 0, int Period = 0, int TenderId = 0, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // A zero Amount, Period or TenderId is never assigned and never serialized, so zero
            // cannot be sent on purpose. For example, TenderId 0 reaches the receiver as a missing
            // field, while TenderId 12 is sent as 12.
            if (Amount != 0)
                this.Amount = Amount;
            if (Period != 0)
                this.Period = Period;
            if (TenderId != 0)
                this.TenderId = TenderId;

            // Purse and SecurityData are stored without null checks, and a null value is omitted
            // from the payload.
            this.Purse = Purse;
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Period
        /// </summary>
        [DataMember(Name="Period", EmitDefaultValue=false)]
        public int Period { get; set; }

        /// <summary>
        /// Gets or Sets TenderId
        /// </summary>
        [DataMember(Name="TenderId", EmitDefaultValue=false)]
        public int TenderId { get; set; }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }

}
