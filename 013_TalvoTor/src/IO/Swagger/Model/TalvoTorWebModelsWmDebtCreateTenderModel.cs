using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for creating a tender. It has the same fields as the credit-line request, but because
    /// it is a separate type, each can change on its own. MessagePack keys are the property names.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCreateTenderModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateTenderModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCreateTenderModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreateTenderModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="DailyPercent">DailyPercent.</param>
        /// <param name="Period">Period.</param>
        /// <param name="Periodicity">Periodicity.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtCreateTenderModel(string Purse = null, string Wmid = null, decimal Amount = 0, decimal DailyPercent = 0, int Period = 0, int Periodicity = 0, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // A zero Amount or DailyPercent is never sent. For example, DailyPercent 0m drops out,
            // while 1.25m is serialized as 1.25.
            if (Amount != 0)
                this.Amount = Amount;
            if (DailyPercent != 0)
                this.DailyPercent = DailyPercent;
            // Period 0 and Periodicity 0 both read as unset on the receiving side, and no range
            // check is applied here.
            if (Period != 0)
                this.Period = Period;
            if (Periodicity != 0)
                this.Periodicity = Periodicity;

            // Purse, Wmid and SecurityData are stored as given; nulls are omitted and empty
            // strings are still sent.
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
