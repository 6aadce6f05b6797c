using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using System.Runtime.CompilerServices;

namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public partial class TalvoTorWebModelsTransactionsTransaction
    {

        /// <summary>
        /// Gets or Sets ProtectionType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ProtectionTypeEnum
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
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for value: 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2        }
        /// <summary>
        /// Gets or Sets ProtectionType
        /// </summary>
        [DataMember(Name = "ProtectionType", EmitDefaultValue = false)]
        public ProtectionTypeEnum ProtectionType { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StateEnum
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
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for value: 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_7 for value: 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            /// <summary>
            /// Enum NUMBER_8 for value: 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_9 for value: 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            /// <summary>
            /// Enum NUMBER_10 for value: 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum NUMBER_11 for value: 11
            /// </summary>
            [EnumMember(Value = "11")]
            NUMBER_11 = 11,
            /// <summary>
            /// Enum NUMBER_14 for value: 14
            /// </summary>
            [EnumMember(Value = "14")]
            NUMBER_14 = 14,
            /// <summary>
            /// Enum NUMBER_100 for value: 100
            /// </summary>
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            /// <summary>
            /// Enum NUMBER_110 for value: 110
            /// </summary>
            [EnumMember(Value = "110")]
            NUMBER_110 = 110,
            /// <summary>
            /// Enum NUMBER_111 for value: 111
            /// </summary>
            [EnumMember(Value = "111")]
            NUMBER_111 = 111,
            /// <summary>
            /// Enum NUMBER_112 for value: 112
            /// </summary>
            [EnumMember(Value = "112")]
            NUMBER_112 = 112,
            /// <summary>
            /// Enum NUMBER_113 for value: 113
            /// </summary>
            [EnumMember(Value = "113")]
            NUMBER_113 = 113,
            /// <summary>
            /// Enum NUMBER_114 for value: 114
            /// </summary>
            [EnumMember(Value = "114")]
            NUMBER_114 = 114,
            /// <summary>
            /// Enum NUMBER_115 for value: 115
            /// </summary>
            [EnumMember(Value = "115")]
            NUMBER_115 = 115,
            /// <summary>
            /// Enum NUMBER_200 for value: 200
            /// </summary>
            [EnumMember(Value = "200")]
            NUMBER_200 = 200,
            /// <summary>
            /// Enum NUMBER_210 for value: 210
            /// </summary>
            [EnumMember(Value = "210")]
            NUMBER_210 = 210,
            /// <summary>
            /// Enum NUMBER_211 for value: 211
            /// </summary>
            [EnumMember(Value = "211")]
            NUMBER_211 = 211,
            /// <summary>
            /// Enum NUMBER_212 for value: 212
            /// </summary>
            [EnumMember(Value = "212")]
            NUMBER_212 = 212,
            /// <summary>
            /// Enum NUMBER_213 for value: 213
            /// </summary>
            [EnumMember(Value = "213")]
            NUMBER_213 = 213,
            /// <summary>
            /// Enum NUMBER_214 for value: 214
            /// </summary>
            [EnumMember(Value = "214")]
            NUMBER_214 = 214,
            /// <summary>
            /// Enum NUMBER_215 for value: 215
            /// </summary>
            [EnumMember(Value = "215")]
            NUMBER_215 = 215        }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name = "State", EmitDefaultValue = false)]
        public StateEnum State { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransaction" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTransactionsTransaction() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransaction" /> class.
        /// </summary>
        /// <param name="systemId">systemId.</param>
        /// <param name="id">id.</param>
        /// <param name="amount">amount.</param>
        /// <param name="comission">comission.</param>
        /// <param name="balance">balance.</param>
        /// <param name="purse">purse.</param>
        /// <param name="corrNick">corrNick.</param>
        /// <param name="corrWmid">corrWmid.</param>
        /// <param name="corrPurse">corrPurse.</param>
        /// <param name="createDate">createDate.</param>
        /// <param name="updateDate">updateDate.</param>
        /// <param name="updateStamp">updateStamp.</param>
        /// <param name="invoiceId">invoiceId.</param>
        /// <param name="purpose">purpose.</param>
        /// <param name="receiptUrl">receiptUrl.</param>
        /// <param name="protectionCode">protectionCode.</param>
        /// <param name="protectionCodeMinLength">protectionCodeMinLength.</param>
        /// <param name="protectionTime">protectionTime.</param>
        /// <param name="protectionType">protectionType.</param>
        /// <param name="state">state.</param>
        /// <param name="isIncome">isIncome.</param>
        /// <param name="isCreditReturnable">isCreditReturnable.</param>
        /// <param name="isCredit">isCredit.</param>
        /// <param name="isCopyable">isCopyable.</param>
        /// <param name="isBackSendable">isBackSendable.</param>
        /// <param name="returnedAmount">returnedAmount.</param>
        /// <param name="additionalFields">additionalFields.</param>
        /// <param name="metadata">metadata.</param>
        /// <param name="stateDescription">stateDescription.</param>
        public TalvoTorWebModelsTransactionsTransaction(int SystemId = 0, long Id = 0, decimal Amount = 0, decimal Comission = 0, decimal Balance = 0, string Purse = null, string CorrNick = null, string CorrWmid = null, string CorrPurse = null, DateTime CreateDate = default(DateTime), DateTime UpdateDate = default(DateTime), long UpdateStamp = 0, long InvoiceId = 0, string Purpose = null, string ReceiptUrl = null, string ProtectionCode = null, int ProtectionCodeMinLength = 0, int ProtectionTime = 0, ProtectionTypeEnum ProtectionType = 0, StateEnum State = 0, bool IsIncome = false, bool IsCreditReturnable = false, bool IsCredit = false, bool IsCopyable = false, bool IsBackSendable = false, decimal ReturnedAmount = 0, List<TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel> AdditionalFields = null, List<TalvoTorWebModelsTransactionsTransactionMetadataFieldModel> Metadata = null, string StateDescription = null)
        {
            // The zero, false and default checks change nothing: every value-type property already
            // starts at its type's default, so skipping the assignment leaves the same value that
            // assigning it would. Removing a guard does not change behaviour. Adding one to a
            // reference-type field would leave null in place of the passed value, which is also
            // null by default.
            if (SystemId != 0)
            {
                // SystemId is marked EmitDefaultValue = false, so a SystemId of 0 is left out of
                // JSON output entirely. A reader cannot tell a zero from a missing field.
                this.SystemId = SystemId;
            }
            if (Id != 0)
            {
                this.Id = Id;
            }
            // Amount is a decimal, so it keeps exact base-10 digits, for example 10.05 stays
            // 10.05. An Amount of exactly 0 is omitted from JSON like every other default, so a
            // zero-value transaction arrives without an Amount key.
            if (Amount != 0)
            {
                this.Amount = Amount;
            }
            // Comission keeps this spelling because it is also the JSON and MessagePack key.
            // Renaming the property to the dictionary spelling would change the MessagePack key,
            // which uses the property name, and would break the exchange with the other side.
            if (Comission != 0)
            {
                this.Comission = Comission;
            }
            // Balance, like Amount, is not serialized when it is exactly 0. A zero balance and an
            // absent balance look the same on the wire.
            if (Balance != 0)
            {
                this.Balance = Balance;
            }
            // A DateTime equal to default(DateTime), which is DateTime.MinValue, counts as "not
            // set". It is skipped here and left out of JSON.
            if (CreateDate != default(DateTime))
            {
                this.CreateDate = CreateDate;
            }
            if (UpdateDate != default(DateTime))
            {
                this.UpdateDate = UpdateDate;
            }
            // UpdateStamp and InvoiceId are longs. A value of 0 is indistinguishable from "absent"
            // after a JSON round trip.
            if (UpdateStamp != 0)
            {
                this.UpdateStamp = UpdateStamp;
            }
            if (InvoiceId != 0)
            {
                this.InvoiceId = InvoiceId;
            }
            if (ProtectionCodeMinLength != 0)
            {
                this.ProtectionCodeMinLength = ProtectionCodeMinLength;
            }
            if (ProtectionTime != 0)
            {
                this.ProtectionTime = ProtectionTime;
            }
            // ProtectionTypeEnum defines NUMBER_0, so the default 0 is a named member. It is still
            // omitted from JSON because EmitDefaultValue is false. StringEnumConverter writes the
            // other members as their quoted EnumMember values.
            if (ProtectionType != 0)
            {
                this.ProtectionType = ProtectionType;
            }
            // StateEnum values are sparse (0 to 4, 7 to 11, 14, 100 and up). An integer between
            // them, such as 5, is not a named member. When this type serializes the value through
            // StringEnumConverter, it comes out as a number.
            if (State != 0)
            {
                this.State = State;
            }
            // The bool flags are only emitted when true. A false flag is absent from JSON, so
            // readers must treat a missing flag as false.
            if (IsIncome != false)
            {
                this.IsIncome = IsIncome;
            }
            if (IsCreditReturnable != false)
            {
                this.IsCreditReturnable = IsCreditReturnable;
            }
            if (IsCredit != false)
            {
                this.IsCredit = IsCredit;
            }
            if (IsCopyable != false)
            {
                this.IsCopyable = IsCopyable;
            }
            if (IsBackSendable != false)
            {
                this.IsBackSendable = IsBackSendable;
            }
            // ReturnedAmount follows the same zero-is-omitted rule as Amount and Balance.
            if (ReturnedAmount != 0)
            {
                this.ReturnedAmount = ReturnedAmount;
            }
            // Reference-type fields are assigned without a check, so passing null stores null.
            // Null strings and lists are also left out of JSON.
            this.Purse = Purse;
            this.CorrNick = CorrNick;
            this.CorrWmid = CorrWmid;
            this.CorrPurse = CorrPurse;
            this.Purpose = Purpose;
            this.ReceiptUrl = ReceiptUrl;
            this.ProtectionCode = ProtectionCode;
            // The caller's List instances are stored by reference, not copied. Later changes to
            // those lists show up in this object.
            this.AdditionalFields = AdditionalFields;
            this.Metadata = Metadata;
            this.StateDescription = StateDescription;
        }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name = "SystemId", EmitDefaultValue = false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name = "Comission", EmitDefaultValue = false)]
        public decimal Comission { get; set; }

        /// <summary>
        /// Gets or Sets Balance
        /// </summary>
        [DataMember(Name = "Balance", EmitDefaultValue = false)]
        public decimal Balance { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name = "Purse", EmitDefaultValue = false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets CorrNick
        /// </summary>
        [DataMember(Name = "CorrNick", EmitDefaultValue = false)]
        public string CorrNick { get; set; }

        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name = "CorrWmid", EmitDefaultValue = false)]
        public string CorrWmid { get; set; }

        /// <summary>
        /// Gets or Sets CorrPurse
        /// </summary>
        [DataMember(Name = "CorrPurse", EmitDefaultValue = false)]
        public string CorrPurse { get; set; }

        /// <summary>
        /// Gets or Sets CreateDate
        /// </summary>
        [DataMember(Name = "CreateDate", EmitDefaultValue = false)]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or Sets UpdateDate
        /// </summary>
        [DataMember(Name = "UpdateDate", EmitDefaultValue = false)]
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or Sets UpdateStamp
        /// </summary>
        [DataMember(Name = "UpdateStamp", EmitDefaultValue = false)]
        public long UpdateStamp { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public long InvoiceId { get; set; }

        /// <summary>
        /// Gets or Sets Purpose
        /// </summary>
        [DataMember(Name = "Purpose", EmitDefaultValue = false)]
        public string Purpose { get; set; }

        /// <summary>
        /// Gets or Sets ReceiptUrl
        /// </summary>
        [DataMember(Name = "ReceiptUrl", EmitDefaultValue = false)]
        public string ReceiptUrl { get; set; }

        /// <summary>
        /// Gets or Sets ProtectionCode
        /// </summary>
        [DataMember(Name = "ProtectionCode", EmitDefaultValue = false)]
        public string ProtectionCode { get; set; }

        /// <summary>
        /// Gets or Sets ProtectionCodeMinLength
        /// </summary>
        [DataMember(Name = "ProtectionCodeMinLength", EmitDefaultValue = false)]
        public int ProtectionCodeMinLength { get; set; }

        /// <summary>
        /// Gets or Sets ProtectionTime
        /// </summary>
        [DataMember(Name = "ProtectionTime", EmitDefaultValue = false)]
        public int ProtectionTime { get; set; }


        /// <summary>
        /// Gets or Sets IsIncome
        /// </summary>
        [DataMember(Name = "IsIncome", EmitDefaultValue = false)]
        public bool IsIncome { get; set; }

        /// <summary>
        /// Gets or Sets IsCreditReturnable
        /// </summary>
        [DataMember(Name = "IsCreditReturnable", EmitDefaultValue = false)]
        public bool IsCreditReturnable { get; set; }

        /// <summary>
        /// Gets or Sets IsCredit
        /// </summary>
        [DataMember(Name = "IsCredit", EmitDefaultValue = false)]
        public bool IsCredit { get; set; }

        /// <summary>
        /// Gets or Sets IsCopyable
        /// </summary>
        [DataMember(Name = "IsCopyable", EmitDefaultValue = false)]
        public bool IsCopyable { get; set; }

        /// <summary>
        /// Gets or Sets IsBackSendable
        /// </summary>
        [DataMember(Name = "IsBackSendable", EmitDefaultValue = false)]
        public bool IsBackSendable { get; set; }

        /// <summary>
        /// Gets or Sets ReturnedAmount
        /// </summary>
        [DataMember(Name = "ReturnedAmount", EmitDefaultValue = false)]
        public decimal ReturnedAmount { get; set; }

        /// <summary>
        /// Gets or Sets AdditionalFields
        /// </summary>
        [DataMember(Name = "AdditionalFields", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTransactionsTransactionAdditionalFieldModel> AdditionalFields { get; set; }

        /// <summary>
        /// Gets or Sets Metadata
        /// </summary>
        [DataMember(Name = "Metadata", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTransactionsTransactionMetadataFieldModel> Metadata { get; set; }

        /// <summary>
        /// Gets or Sets StateDescription
        /// </summary>
        [DataMember(Name = "StateDescription", EmitDefaultValue = false)]
        public string StateDescription { get; set; }

        /// <summary>
        /// Id of the service (Telepay) payment this transaction paid, if any
        /// </summary>
        [DataMember(Name = "TelepayPaymentId", EmitDefaultValue = false)]
        public int? TelepayPaymentId { get; set; }

        /// <summary>
        /// Id of the service provider of that payment
        /// </summary>
        [DataMember(Name = "TelepayContractorId", EmitDefaultValue = false)]
        public int? TelepayContractorId { get; set; }

        /// <summary>
        /// Id of the market purchase this transaction paid, if any
        /// </summary>
        [DataMember(Name = "InnerRequestId", EmitDefaultValue = false)]
        public int? InnerRequestId { get; set; }

        /// <summary>
        /// Id of the outside request (market order) this transaction belongs to, if any
        /// </summary>
        [DataMember(Name = "OuterRequestId", EmitDefaultValue = false)]
        public int? OuterRequestId { get; set; }

        /// <summary>
        /// Whether the receiver may complete (confirm) this protected transaction
        /// </summary>
        [DataMember(Name = "IsConfirmationAllowed", EmitDefaultValue = false)]
        public bool? IsConfirmationAllowed { get; set; }

        /// <summary>
        /// Whether the receiver may send this transaction back
        /// </summary>
        [DataMember(Name = "IsRejectable", EmitDefaultValue = false)]
        public bool? IsRejectable { get; set; }

        /// <summary>
        /// Whether this transaction may still be completed or cancelled
        /// </summary>
        [DataMember(Name = "CancellationAvailable", EmitDefaultValue = false)]
        public bool? CancellationAvailable { get; set; }

        /// <summary>
        /// Kind of the transaction as the server names it
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// State of the market order the transaction paid
        /// </summary>
        [DataMember(Name = "MarketStatus", EmitDefaultValue = false)]
        public string MarketStatus { get; set; }

        /// <summary>
        /// Whether the user paid a service payment of his own with it
        /// </summary>
        [DataMember(Name = "IsSelfPayment", EmitDefaultValue = false)]
        public bool? IsSelfPayment { get; set; }

        /// <summary>
        /// Whether it is a transfer from the user's account to a pseudo-purse
        /// </summary>
        [DataMember(Name = "IsWmToPurse", EmitDefaultValue = false)]
        public bool? IsWmToPurse { get; set; }

        /// <summary>
        /// Whether it is a transfer from a pseudo-purse to the user's account
        /// </summary>
        [DataMember(Name = "IsWmFromPurse", EmitDefaultValue = false)]
        public bool? IsWmFromPurse { get; set; }

    }

}
