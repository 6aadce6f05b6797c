using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for creating a credit line. The amount and daily percent are decimals, and the period
    /// and periodicity are ints. MessagePack keys are the property names.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCreateCreditLineModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateCreditLineModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCreateCreditLineModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateCreditLineModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="DailyPercent">DailyPercent.</param>
        /// <param name="Period">Period.</param>
        /// <param name="Periodicity">Periodicity.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtCreateCreditLineModel(string Purse = null, string Wmid = null, decimal Amount = 0, decimal DailyPercent = 0, int Period = 0, int Periodicity = 0, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Guards skip zero values, so Amount 0 or DailyPercent 0 drops out of the payload. A
            // percent of 0.5 is sent as 0.5, but 0 and 0.00 both compare equal to zero and are
            // both left out.
            if (Amount != 0)
                this.Amount = Amount;
            if (DailyPercent != 0)
                this.DailyPercent = DailyPercent;
            // Period and Periodicity follow the same rule: 0 is indistinguishable from absent on
            // the wire, and negative values pass through unchecked.
            if (Period != 0)
                this.Period = Period;
            if (Periodicity != 0)
                this.Periodicity = Periodicity;

            // Purse, Wmid and SecurityData are copied as given, and a null value is omitted from
            // the payload.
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
        /// Gets or Sets DailyPercent
        /// </summary>
        [DataMember(Name="DailyPercent", EmitDefaultValue=false)]
        public decimal DailyPercent { get; set; }

        /// <summary>
        /// Gets or Sets Period
        /// </summary>
        [DataMember(Name="Period", EmitDefaultValue=false)]
        public int Period { get; set; }

        /// <summary>
        /// Gets or Sets Periodicity
        /// </summary>
        [DataMember(Name="Periodicity", EmitDefaultValue=false)]
        public int Periodicity { get; set; }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }

}
