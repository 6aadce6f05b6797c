using System;
using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Credit line details. Amount and percent appear both as decimals and as preformatted strings,
    /// and the two forms are set separately with no link between them. MessagePack keys are the
    /// property names.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCreditLine
    {
        /// <summary>
        /// Serialized as the string "0" or "1" through EnumMember. Type NUMBER_0 is omitted from
        /// the payload and reads back as the default.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum TypeEnum
        {

            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,

            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreditLine" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCreditLine() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreditLine" /> class.
        /// </summary>
        /// <param name="Type">Type (default to TypeEnum.NUMBER_0).</param>
        /// <param name="IsOpened">IsOpened.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="AvailableAmount">AvailableAmount.</param>
        /// <param name="StateDescription">StateDescription.</param>
        /// <param name="UpdateDate">UpdateDate.</param>
        /// <param name="CreateDate">CreateDate.</param>
        /// <param name="ReturnPeriod">ReturnPeriod.</param>
        /// <param name="ReturnPercent">ReturnPercent.</param>
        /// <param name="ReturnPeriodicity">ReturnPeriodicity.</param>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="CorrNick">CorrNick.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="State">State.</param>
        /// <param name="AmountString">AmountString.</param>
        /// <param name="ReturnPeriodString">ReturnPeriodString.</param>
        /// <param name="ReturnPercentString">ReturnPercentString.</param>
        /// <param name="ReturnPeriodicityString">ReturnPeriodicityString.</param>
        public TalvoTorWebModelsWmDebtCreditLine(TalvoTorWebModelsWmDebtCreditLine.TypeEnum Type = TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0, bool IsOpened = false, string Purse = null, decimal Amount = 0, decimal AvailableAmount = 0, string StateDescription = null, DateTime UpdateDate = default(DateTime), DateTime CreateDate = default(DateTime), int ReturnPeriod = 0, decimal ReturnPercent = 0, int ReturnPeriodicity = 0, string CorrWmid = null, string CorrNick = null, string Currency = null, int State = 0, string AmountString = null, string ReturnPeriodString = null, string ReturnPercentString = null, string ReturnPeriodicityString = null)
        {
            // As in the other models, the default-value guards leave the same state as direct
            // assignment. With EmitDefaultValue=false, zero, false and default(DateTime) values
            // are then left out of the payload.
            if (Type != TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0)
                this.Type = Type;
            // IsOpened false is never written, so a closed line and one whose IsOpened field is
            // absent deserialize identically.
            if (IsOpened != false)
                this.IsOpened = IsOpened;
            // Nothing ties AvailableAmount to Amount. For example, Amount 500 with AvailableAmount
            // 650 is stored without complaint.
            if (Amount != 0)
                this.Amount = Amount;
            if (AvailableAmount != 0)
                this.AvailableAmount = AvailableAmount;
            if (UpdateDate != default(DateTime))
                this.UpdateDate = UpdateDate;
            if (CreateDate != default(DateTime))
                this.CreateDate = CreateDate;
            if (ReturnPeriod != 0)
                this.ReturnPeriod = ReturnPeriod;
            // ReturnPercent 0 is omitted from the payload, while ReturnPercentString is sent
            // separately and may still carry text for it.
            if (ReturnPercent != 0)
                this.ReturnPercent = ReturnPercent;
            if (ReturnPeriodicity != 0)
                this.ReturnPeriodicity = ReturnPeriodicity;
            if (State != 0)
                this.State = State;

            // The display strings are stored as given and are not derived from the numeric fields
            // here.
            this.Purse = Purse;
            this.StateDescription = StateDescription;
            this.CorrWmid = CorrWmid;
            this.CorrNick = CorrNick;
            this.Currency = Currency;
            this.AmountString = AmountString;
            this.ReturnPeriodString = ReturnPeriodString;
            this.ReturnPercentString = ReturnPercentString;
            this.ReturnPeriodicityString = ReturnPeriodicityString;
        }

        /// <summary>
        /// Gets or Sets IsOpened
        /// </summary>
        [DataMember(Name="IsOpened", EmitDefaultValue=false)]
        public bool IsOpened { get; set; }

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
        /// Gets or Sets AvailableAmount
        /// </summary>
        [DataMember(Name="AvailableAmount", EmitDefaultValue=false)]
        public decimal AvailableAmount { get; set; }

        /// <summary>
        /// Gets or Sets StateDescription
        /// </summary>
        [DataMember(Name="StateDescription", EmitDefaultValue=false)]
        public string StateDescription { get; set; }

        /// <summary>
        /// Gets or Sets UpdateDate
        /// </summary>
        [DataMember(Name="UpdateDate", EmitDefaultValue=false)]
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or Sets CreateDate
        /// </summary>
        [DataMember(Name="CreateDate", EmitDefaultValue=false)]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriod
        /// </summary>
        [DataMember(Name="ReturnPeriod", EmitDefaultValue=false)]
        public int ReturnPeriod { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPercent
        /// </summary>
        [DataMember(Name="ReturnPercent", EmitDefaultValue=false)]
        public decimal ReturnPercent { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriodicity
        /// </summary>
        [DataMember(Name="ReturnPeriodicity", EmitDefaultValue=false)]
        public int ReturnPeriodicity { get; set; }

        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name="CorrWmid", EmitDefaultValue=false)]
        public string CorrWmid { get; set; }

        /// <summary>
        /// Gets or Sets CorrNick
        /// </summary>
        [DataMember(Name="CorrNick", EmitDefaultValue=false)]
        public string CorrNick { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public int State { get; set; }

        /// <summary>
        /// Gets or Sets AmountString
        /// </summary>
        [DataMember(Name="AmountString", EmitDefaultValue=false)]
        public string AmountString { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriodString
        /// </summary>
        [DataMember(Name="ReturnPeriodString", EmitDefaultValue=false)]
        public string ReturnPeriodString { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPercentString
        /// </summary>
        [DataMember(Name="ReturnPercentString", EmitDefaultValue=false)]
        public string ReturnPercentString { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriodicityString
        /// </summary>
        [DataMember(Name="ReturnPeriodicityString", EmitDefaultValue=false)]
        public string ReturnPeriodicityString { get; set; }
    }

}
