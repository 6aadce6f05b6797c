using System;
using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Credit details as exchanged with the service. Because EmitDefaultValue=false omits zeros, a
    /// response that leaves out Amount, State or an id deserializes those members to 0. MessagePack
    /// keys are the property names.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCredit
    {
        /// <summary>
        /// Type goes over the wire as the string "0" or "1". With EmitDefaultValue=false, NUMBER_0
        /// is omitted and comes back as the enum default after deserialization.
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
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCredit" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCredit() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCredit" /> class.
        /// </summary>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="CorrNick">CorrNick.</param>
        /// <param name="CorrPurse">CorrPurse.</param>
        /// <param name="PurseRet">PurseRet.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="AmountToReturn">AmountToReturn.</param>
        /// <param name="AmountRestToReturn">AmountRestToReturn.</param>
        /// <param name="ReturnDate">ReturnDate.</param>
        /// <param name="ReturnPeriodicity">ReturnPeriodicity.</param>
        /// <param name="StateDescription">StateDescription.</param>
        /// <param name="UpdateDate">UpdateDate.</param>
        /// <param name="CreateDate">CreateDate.</param>
        /// <param name="PaymentId">PaymentId.</param>
        /// <param name="WmTranId">WmTranId.</param>
        /// <param name="ContractId">ContractId.</param>
        /// <param name="State">State.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="ReturnPeriodicityString">ReturnPeriodicityString.</param>
        /// <param name="Type">Type (default to TypeEnum.NUMBER_0).</param>
        /// <param name="ReturnedAmount">ReturnedAmount.</param>
        /// <param name="NextPaymentAmount">NextPaymentAmount.</param>
        /// <param name="NextPaymentDate">NextPaymentDate.</param>
        /// <param name="AmountMustBeReturnedForNow">AmountMustBeReturnedForNow.</param>
        /// <param name="DebtAmount">DebtAmount.</param>
        public TalvoTorWebModelsWmDebtCredit(string CorrWmid = null, string CorrNick = null, string CorrPurse = null, string PurseRet = null, decimal Amount = 0, decimal AmountToReturn = 0, decimal AmountRestToReturn = 0, DateTime ReturnDate = default(DateTime), int ReturnPeriodicity = 0, string StateDescription = null, DateTime UpdateDate = default(DateTime), DateTime CreateDate = default(DateTime), int PaymentId = 0, long WmTranId = 0, int ContractId = 0, int State = 0, int Id = 0, string Currency = null, string ReturnPeriodicityString = null, TalvoTorWebModelsWmDebtCredit.TypeEnum Type = TalvoTorWebModelsWmDebtCredit.TypeEnum.NUMBER_0, decimal ReturnedAmount = 0, decimal NextPaymentAmount = 0, DateTime NextPaymentDate = default(DateTime), decimal AmountMustBeReturnedForNow = 0, decimal DebtAmount = 0)
        {
            // Every value type below is set only when it differs from its default, which leaves
            // the same state a plain assignment would. The repeated guards change nothing in
            // memory.
            if (Amount != 0)
                this.Amount = Amount;
            if (AmountToReturn != 0)
                this.AmountToReturn = AmountToReturn;
            if (AmountRestToReturn != 0)
                this.AmountRestToReturn = AmountRestToReturn;
            // Unset dates stay at default(DateTime) and are not serialized. Code reading
            // ReturnDate, CreateDate, UpdateDate or NextPaymentDate should treat default(DateTime)
            // as "no date".
            if (ReturnDate != default(DateTime))
                this.ReturnDate = ReturnDate;
            if (ReturnPeriodicity != 0)
                this.ReturnPeriodicity = ReturnPeriodicity;
            if (UpdateDate != default(DateTime))
                this.UpdateDate = UpdateDate;
            if (CreateDate != default(DateTime))
                this.CreateDate = CreateDate;
            if (PaymentId != 0)
                this.PaymentId = PaymentId;
            // WmTranId is a long here, so ids above int.MaxValue (2147483647) fit in this type.
            if (WmTranId != 0)
                this.WmTranId = WmTranId;
            if (ContractId != 0)
                this.ContractId = ContractId;
            // State is a raw int, and its meaning lives in StateDescription. State 0 is omitted
            // from the payload like any other zero.
            if (State != 0)
                this.State = State;
            if (Id != 0)
                this.Id = Id;
            // NUMBER_0 is never serialized, so a round trip always yields NUMBER_0 for a credit
            // whose Type field is missing.
            if (Type != TalvoTorWebModelsWmDebtCredit.TypeEnum.NUMBER_0)
                this.Type = Type;
            // The amount fields are independent decimals, and nothing here keeps them consistent
            // with each other. For example, Amount 100, ReturnedAmount 40 and AmountRestToReturn
            // 70 are all accepted as given.
            if (ReturnedAmount != 0)
                this.ReturnedAmount = ReturnedAmount;
            if (NextPaymentAmount != 0)
                this.NextPaymentAmount = NextPaymentAmount;
            if (NextPaymentDate != default(DateTime))
                this.NextPaymentDate = NextPaymentDate;
            if (AmountMustBeReturnedForNow != 0)
                this.AmountMustBeReturnedForNow = AmountMustBeReturnedForNow;
            // A DebtAmount of 0 is omitted from the payload and deserializes back to 0, so "no
            // debt" and "field absent" look the same.
            if (DebtAmount != 0)
                this.DebtAmount = DebtAmount;

            // String members are copied without checks, and null ones are left out of the payload.
            this.CorrWmid = CorrWmid;
            this.CorrNick = CorrNick;
            this.CorrPurse = CorrPurse;
            this.PurseRet = PurseRet;
            this.StateDescription = StateDescription;
            this.Currency = Currency;
            this.ReturnPeriodicityString = ReturnPeriodicityString;
        }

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
        /// Gets or Sets CorrPurse
        /// </summary>
        [DataMember(Name="CorrPurse", EmitDefaultValue=false)]
        public string CorrPurse { get; set; }

        /// <summary>
        /// Gets or Sets PurseRet
        /// </summary>
        [DataMember(Name="PurseRet", EmitDefaultValue=false)]
        public string PurseRet { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets AmountToReturn
        /// </summary>
        [DataMember(Name="AmountToReturn", EmitDefaultValue=false)]
        public decimal AmountToReturn { get; set; }

        /// <summary>
        /// Gets or Sets AmountRestToReturn
        /// </summary>
        [DataMember(Name="AmountRestToReturn", EmitDefaultValue=false)]
        public decimal AmountRestToReturn { get; set; }

        /// <summary>
        /// Gets or Sets ReturnDate
        /// </summary>
        [DataMember(Name="ReturnDate", EmitDefaultValue=false)]
        public DateTime ReturnDate { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriodicity
        /// </summary>
        [DataMember(Name="ReturnPeriodicity", EmitDefaultValue=false)]
        public int ReturnPeriodicity { get; set; }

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
        /// Gets or Sets PaymentId
        /// </summary>
        [DataMember(Name="PaymentId", EmitDefaultValue=false)]
        public int PaymentId { get; set; }

        /// <summary>
        /// Gets or Sets WmTranId
        /// </summary>
        [DataMember(Name="WmTranId", EmitDefaultValue=false)]
        public long WmTranId { get; set; }

        /// <summary>
        /// Gets or Sets ContractId
        /// </summary>
        [DataMember(Name="ContractId", EmitDefaultValue=false)]
        public int ContractId { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public int State { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets ReturnPeriodicityString
        /// </summary>
        [DataMember(Name="ReturnPeriodicityString", EmitDefaultValue=false)]
        public string ReturnPeriodicityString { get; set; }


        /// <summary>
        /// Gets or Sets ReturnedAmount
        /// </summary>
        [DataMember(Name="ReturnedAmount", EmitDefaultValue=false)]
        public decimal ReturnedAmount { get; set; }

        /// <summary>
        /// Gets or Sets NextPaymentAmount
        /// </summary>
        [DataMember(Name="NextPaymentAmount", EmitDefaultValue=false)]
        public decimal NextPaymentAmount { get; set; }

        /// <summary>
        /// Gets or Sets NextPaymentDate
        /// </summary>
        [DataMember(Name="NextPaymentDate", EmitDefaultValue=false)]
        public DateTime NextPaymentDate { get; set; }

        /// <summary>
        /// Gets or Sets AmountMustBeReturnedForNow
        /// </summary>
        [DataMember(Name="AmountMustBeReturnedForNow", EmitDefaultValue=false)]
        public decimal AmountMustBeReturnedForNow { get; set; }

        /// <summary>
        /// Gets or Sets DebtAmount
        /// </summary>
        [DataMember(Name="DebtAmount", EmitDefaultValue=false)]
        public decimal DebtAmount { get; set; }

        /// <summary>
        /// The credit line the loan was taken on, with its terms (none for a loan taken otherwise).
        /// </summary>
        [DataMember(Name="CreditLine", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmDebtCreditLine CreditLine { get; set; }
    }

}
