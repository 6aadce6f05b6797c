using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for creating a single credit to Wmid from Purse over Period. Unlike the credit-line and
    /// tender bodies, it has no percent or periodicity fields. MessagePack keys are the property
    /// names.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCreateCreditModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateCreditModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCreateCreditModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateCreditModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Period">Period.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtCreateCreditModel(string Purse = null, string Wmid = null, decimal Amount = 0, int Period = 0, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Zero Amount or Period is skipped and then omitted from the payload, so the receiver
            // sees those fields as missing. Nonzero values, including negative ones, are sent
            // unchanged.
            if (Amount != 0)
                this.Amount = Amount;
            if (Period != 0)
                this.Period = Period;

            // Reference fields are stored without checks, and a null value is left out of the
            // payload.
            this.Purse = Purse;
            this.Wmid = Wmid;
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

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
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }

}
