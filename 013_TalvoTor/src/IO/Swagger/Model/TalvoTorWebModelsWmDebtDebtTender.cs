using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtDebtTender
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtDebtTender {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum {
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1        }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtTender" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtDebtTender() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtTender" /> class.
        /// </summary>
        /// <param name="Type">Type (default to TypeEnum.NUMBER_0).</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="WmidNick">WmidNick.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Period">Period.</param>
        /// <param name="Percent">Percent.</param>
        /// <param name="Periodicity">Periodicity.</param>
        /// <param name="PurseType">PurseType.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="Id">Id.</param>
        /// <param name="AmountString">AmountString.</param>
        /// <param name="ReturnPeriodString">ReturnPeriodString.</param>
        /// <param name="ReturnPercentString">ReturnPercentString.</param>
        /// <param name="ReturnPeriodicityString">ReturnPeriodicityString.</param>
        /// <param name="AgreementHtml">AgreementHtml.</param>
        /// <param name="Active">Active (default to false).</param>
        public TalvoTorWebModelsWmDebtDebtTender(TypeEnum Type = TypeEnum.NUMBER_0, string Wmid = null, string WmidNick = null, decimal Amount = default(decimal), int Period = default(int), decimal Percent = default(decimal), int Periodicity = default(int), string PurseType = null, string Currency = null, int Id = default(int), string AmountString = null, string ReturnPeriodString = null, string ReturnPercentString = null, string ReturnPeriodicityString = null, string AgreementHtml = null, bool Active = false) {
            // The cast compares the underlying value, so NUMBER_0 counts as unset and is never
            // assigned. With EmitDefaultValue=false a Type of NUMBER_0 is not serialized, and a
            // reader falls back to 0, which is NUMBER_0 again.
            if ((int)Type != 0)
                this.Type = Type;
            // Amount and Percent are decimals compared against 0, so 0.00 also counts as unset.
            // Like the int fields below, a zero value is dropped from the output and arrives as
            // the type default.
            if (Amount != 0)
                this.Amount = Amount;
            if (Period != 0)
                this.Period = Period;
            if (Percent != 0)
                this.Percent = Percent;
            if (Periodicity != 0)
                this.Periodicity = Periodicity;
            // An Id of 0 is treated as absent. A tender with Id 0 cannot be told apart from one
            // that has no Id after a round trip.
            if (Id != 0)
                this.Id = Id;
            // Only true is assigned, so false leaves the default. False is never emitted, which
            // means a missing Active field reads as false.
            if (Active != false)
                this.Active = Active;
            // The display strings are stored as passed, so null fields are skipped on output.
            // AgreementHtml is held as a plain string, and nothing here checks its content.
            this.Wmid = Wmid;
            this.WmidNick = WmidNick;
            this.PurseType = PurseType;
            this.Currency = Currency;
            this.AmountString = AmountString;
            this.ReturnPeriodString = ReturnPeriodString;
            this.ReturnPercentString = ReturnPercentString;
            this.ReturnPeriodicityString = ReturnPeriodicityString;
            this.AgreementHtml = AgreementHtml;
        }
        
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets WmidNick
        /// </summary>
        [DataMember(Name="WmidNick", EmitDefaultValue=false)]
        public string WmidNick { get; set; }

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
        /// Gets or Sets Percent
        /// </summary>
        [DataMember(Name="Percent", EmitDefaultValue=false)]
        public decimal Percent { get; set; }

        /// <summary>
        /// Gets or Sets Periodicity
        /// </summary>
        [DataMember(Name="Periodicity", EmitDefaultValue=false)]
        public int Periodicity { get; set; }

        /// <summary>
        /// Gets or Sets PurseType
        /// </summary>
        [DataMember(Name="PurseType", EmitDefaultValue=false)]
        public string PurseType { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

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

        /// <summary>
        /// Gets or Sets AgreementHtml
        /// </summary>
        [DataMember(Name="AgreementHtml", EmitDefaultValue=false)]
        public string AgreementHtml { get; set; }

        /// <summary>
        /// Gets or Sets Active
        /// </summary>
        [DataMember(Name="Active", EmitDefaultValue=false)]
        public bool Active { get; set; }
    }
}
