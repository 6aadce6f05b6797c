using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPursesPurse
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPursesPurse
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPurse" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPurse() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPurse" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="PurseName">PurseName.</param>
        /// <param name="DateBegin">DateBegin.</param>
        /// <param name="Type">Type.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="MaxSendAmount">MaxSendAmount.</param>
        /// <param name="MinSendAmount">MinSendAmount.</param>
        /// <param name="WmzAmount">WmzAmount.</param>
        /// <param name="CanHaveTopupAddress">CanHaveTopupAddress.</param>
        /// <param name="CanCryptoWithdraw">CanCryptoWithdraw.</param>
        /// <param name="CanDelete">CanDelete.</param>
        public TalvoTorWebModelsPursesPurse(int Id = default(int), decimal Amount = default(decimal), string Notes = default(string), string PurseName = default(string), DateTime DateBegin = default(DateTime), TypeEnum Type = default(TypeEnum), string Currency = default(string), decimal MaxSendAmount = default(decimal), decimal MinSendAmount = default(decimal), decimal WmzAmount = default(decimal), bool CanHaveTopupAddress = default(bool), bool CanCryptoWithdraw = default(bool), bool CanDelete = default(bool))
        {

            // Every value-type argument is assigned only when it differs from its default. For
            // example, Amount 0m, MinSendAmount 0m, false for the Can* flags and DateTime.MinValue
            // for DateBegin all leave the property untouched. They also drop out of the serialized
            // form because EmitDefaultValue is false, so a zero balance and a missing balance look
            // the same on the wire.
            if (Id != default(int))
                this.Id = Id;
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (DateBegin != default(DateTime))
                this.DateBegin = DateBegin;
            // TypeEnum defines NUMBER_0 as 0, which is the enum default. Type NUMBER_0 is
            // therefore never assigned here and, with EmitDefaultValue false, never emitted. A
            // reader gets the same value back only because the property already starts at 0.
            if (Type != default(TypeEnum))
                this.Type = Type;
            if (MaxSendAmount != default(decimal))
                this.MaxSendAmount = MaxSendAmount;
            if (MinSendAmount != default(decimal))
                this.MinSendAmount = MinSendAmount;
            if (WmzAmount != default(decimal))
                this.WmzAmount = WmzAmount;
            // A false flag cannot be told apart from an omitted one. Only true values are ever set
            // explicitly or written out.
            if (CanHaveTopupAddress != default(bool))
                this.CanHaveTopupAddress = CanHaveTopupAddress;
            if (CanCryptoWithdraw != default(bool))
                this.CanCryptoWithdraw = CanCryptoWithdraw;
            if (CanDelete != default(bool))
                this.CanDelete = CanDelete;
            // Notes, PurseName and Currency are copied as given, null included, and a null member
            // is omitted from serialized output.
            this.Notes = Notes;
            this.PurseName = PurseName;
            this.Currency = Currency;
        }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets or Sets PurseName
        /// </summary>
        [DataMember(Name="PurseName", EmitDefaultValue=false)]
        public string PurseName { get; set; }
        /// <summary>
        /// Gets or Sets DateBegin
        /// </summary>
        [DataMember(Name="DateBegin", EmitDefaultValue=false)]
        public DateTime DateBegin { get; set; }
        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
        /// <summary>
        /// Gets or Sets MaxSendAmount
        /// </summary>
        [DataMember(Name="MaxSendAmount", EmitDefaultValue=false)]
        public decimal MaxSendAmount { get; set; }
        /// <summary>
        /// Gets or Sets MinSendAmount
        /// </summary>
        [DataMember(Name="MinSendAmount", EmitDefaultValue=false)]
        public decimal MinSendAmount { get; set; }
        /// <summary>
        /// Gets or Sets WmzAmount
        /// </summary>
        [DataMember(Name="WmzAmount", EmitDefaultValue=false)]
        public decimal WmzAmount { get; set; }
        /// <summary>
        /// Gets or Sets CanHaveTopupAddress
        /// </summary>
        [DataMember(Name="CanHaveTopupAddress", EmitDefaultValue=false)]
        public bool CanHaveTopupAddress { get; set; }
        /// <summary>
        /// Gets or Sets CanCryptoWithdraw
        /// </summary>
        [DataMember(Name="CanCryptoWithdraw", EmitDefaultValue=false)]
        public bool CanCryptoWithdraw { get; set; }
        /// <summary>
        /// Gets or Sets CanDelete
        /// </summary>
        [DataMember(Name="CanDelete", EmitDefaultValue=false)]
        public bool CanDelete { get; set; }
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_75 for 75
            /// </summary>
            [EnumMember(Value = "75")]
            NUMBER_75 = 75,
            /// <summary>
            /// Enum NUMBER_76 for 76
            /// </summary>
            [EnumMember(Value = "76")]
            NUMBER_76 = 76,
            /// <summary>
            /// Enum NUMBER_77 for 77
            /// </summary>
            [EnumMember(Value = "77")]
            NUMBER_77 = 77,
            /// <summary>
            /// Enum NUMBER_78 for 78
            /// </summary>
            [EnumMember(Value = "78")]
            NUMBER_78 = 78,
            /// <summary>
            /// Enum NUMBER_79 for 79
            /// </summary>
            [EnumMember(Value = "79")]
            NUMBER_79 = 79,
            /// <summary>
            /// Enum NUMBER_80 for 80
            /// </summary>
            [EnumMember(Value = "80")]
            NUMBER_80 = 80,
            /// <summary>
            /// Enum NUMBER_93 for 93
            /// </summary>
            [EnumMember(Value = "93")]
            NUMBER_93 = 93,
            /// <summary>
            /// Enum NUMBER_94 for 94
            /// </summary>
            [EnumMember(Value = "94")]
            NUMBER_94 = 94,
            /// <summary>
            /// Enum NUMBER_95 for 95
            /// </summary>
            [EnumMember(Value = "95")]
            NUMBER_95 = 95,
            /// <summary>
            /// Enum NUMBER_97 for 97
            /// </summary>
            [EnumMember(Value = "97")]
            NUMBER_97 = 97,
            /// <summary>
            /// Enum NUMBER_98 for 98
            /// </summary>
            [EnumMember(Value = "98")]
            NUMBER_98 = 98,
            /// <summary>
            /// Enum NUMBER_99 for 99
            /// </summary>
            [EnumMember(Value = "99")]
            NUMBER_99 = 99,
            /// <summary>
            /// Enum NUMBER_101 for 101
            /// </summary>
            [EnumMember(Value = "101")]
            NUMBER_101 = 101,
            /// <summary>
            /// Enum NUMBER_102 for 102
            /// </summary>
            [EnumMember(Value = "102")]
            NUMBER_102 = 102
        }

    }
}
