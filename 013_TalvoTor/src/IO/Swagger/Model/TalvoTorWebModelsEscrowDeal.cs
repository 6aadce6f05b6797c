using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Escrow deal as exchanged with the service. With EmitDefaultValue false, zero numbers, false
    /// flags, null strings and DateTime.MinValue are left out of the JSON, so a reader cannot tell
    /// "absent" from "zero". MessagePackObject(true) keys every member by its property name, so
    /// renaming a property changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsEscrowDeal {
        /// <summary>
        /// Defines Status
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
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
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,

            /// <summary>
            /// Enum NUMBER_8 for value: 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,

            /// <summary>
            /// Enum NUMBER_16 for value: 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,

            /// <summary>
            /// Enum NUMBER_32 for value: 32
            /// </summary>
            [EnumMember(Value = "32")]
            NUMBER_32 = 32,

            /// <summary>
            /// Enum NUMBER_64 for value: 64
            /// </summary>
            [EnumMember(Value = "64")]
            NUMBER_64 = 64,

            /// <summary>
            /// Enum NUMBER_128 for value: 128
            /// </summary>
            [EnumMember(Value = "128")]
            NUMBER_128 = 128,

            /// <summary>
            /// Enum NUMBER_256 for value: 256
            /// </summary>
            [EnumMember(Value = "256")]
            NUMBER_256 = 256,

            /// <summary>
            /// Enum NUMBER_512 for value: 512
            /// </summary>
            [EnumMember(Value = "512")]
            NUMBER_512 = 512,

            /// <summary>
            /// Enum NUMBER_1024 for value: 1024
            /// </summary>
            [EnumMember(Value = "1024")]
            NUMBER_1024 = 1024,

            /// <summary>
            /// Enum NUMBER_2048 for value: 2048
            /// </summary>
            [EnumMember(Value = "2048")]
            NUMBER_2048 = 2048
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusEnum Status { get; set; }
        /// <summary>
        /// Defines State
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
            NUMBER_3 = 3
        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name = "State", EmitDefaultValue = false)]
        public StateEnum State { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowDeal" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsEscrowDeal() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowDeal" /> class.
        /// </summary>
        public TalvoTorWebModelsEscrowDeal(int Id = default(int), DateTime CreationDate = default(DateTime), string Description = default(string), decimal Amount = default(decimal), int Duration = default(int), string CorrWmid = default(string), decimal DepositSeller = default(decimal), decimal DepositBuyer = default(decimal), int CurrencyId = default(int), StatusEnum Status = default(StatusEnum), StateEnum State = default(StateEnum), bool IsBuyer = default(bool), string CorrNick = default(string), string EscrowUrl = default(string), string SellerState = default(string), string BuyerState = default(string), string StatusString = default(string), string DurationString = default(string), bool DepositToSeller = default(bool), int AmountCurrencyId = default(int), decimal Comiss = default(decimal), DateTime Modified = default(DateTime), int ContractId = default(int), bool CanCancel = default(bool), bool CanAccept = default(bool))
        {
            // Value-typed arguments are assigned only when they differ from their default.
            // Skipping is harmless here because the property already holds that same default, so
            // both paths end with the same value.
            if(Id != 0)
                this.Id = Id;
            if(CreationDate != default(DateTime))
                this.CreationDate = CreationDate;
            if(Amount != 0)
                this.Amount = Amount;
            if(Duration != 0)
                this.Duration = Duration;
            if(DepositSeller != 0)
                this.DepositSeller = DepositSeller;
            if(DepositBuyer != 0)
                this.DepositBuyer = DepositBuyer;
            if(CurrencyId != 0)
                this.CurrencyId = CurrencyId;
            // Status has no member with value zero, so default(StatusEnum) is 0, which is not a
            // named status. A deal built without a status keeps 0, and the StringEnumConverter
            // writes it as the number 0 rather than as one of the named strings.
            if(Status != default(StatusEnum))
                this.Status = Status;
            // NUMBER_0 is the default of StateEnum, so this check is equivalent to comparing
            // against default(StateEnum).
            if(State != StateEnum.NUMBER_0)
                this.State = State;
            if(IsBuyer != default(bool))
                this.IsBuyer = IsBuyer;
            if(DepositToSeller != default(bool))
                this.DepositToSeller = DepositToSeller;
            if(AmountCurrencyId != 0)
                this.AmountCurrencyId = AmountCurrencyId;
            if(Comiss != 0)
                this.Comiss = Comiss;
            if(Modified != default(DateTime))
                this.Modified = Modified;
            if(ContractId != 0)
                this.ContractId = ContractId;
            if(CanCancel != default(bool))
                this.CanCancel = CanCancel;
            if(CanAccept != default(bool))
                this.CanAccept = CanAccept;
            // Reference-typed arguments are assigned unconditionally, so a null argument leaves
            // the property null, and that member is then left out when serialized.
            this.Description = Description;
            this.CorrWmid = CorrWmid;
            this.CorrNick = CorrNick;
            this.EscrowUrl = EscrowUrl;
            this.SellerState = SellerState;
            this.BuyerState = BuyerState;
            this.StatusString = StatusString;
            this.DurationString = DurationString;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name = "CreationDate", EmitDefaultValue = false)]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [DataMember(Name = "Duration", EmitDefaultValue = false)]
        public int Duration { get; set; }

        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name = "CorrWmid", EmitDefaultValue = false)]
        public string CorrWmid { get; set; }

        /// <summary>
        /// Gets or Sets DepositSeller
        /// </summary>
        [DataMember(Name = "DepositSeller", EmitDefaultValue = false)]
        public decimal DepositSeller { get; set; }

        /// <summary>
        /// Gets or Sets DepositBuyer
        /// </summary>
        [DataMember(Name = "DepositBuyer", EmitDefaultValue = false)]
        public decimal DepositBuyer { get; set; }

        /// <summary>
        /// Gets or Sets CurrencyId
        /// </summary>
        [DataMember(Name = "CurrencyId", EmitDefaultValue = false)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets IsBuyer
        /// </summary>
        [DataMember(Name = "IsBuyer", EmitDefaultValue = false)]
        public bool IsBuyer { get; set; }

        /// <summary>
        /// Gets or Sets CorrNick
        /// </summary>
        [DataMember(Name = "CorrNick", EmitDefaultValue = false)]
        public string CorrNick { get; set; }

        /// <summary>
        /// Gets or Sets EscrowUrl
        /// </summary>
        [DataMember(Name = "EscrowUrl", EmitDefaultValue = false)]
        public string EscrowUrl { get; set; }

        /// <summary>
        /// Gets or Sets SellerState
        /// </summary>
        [DataMember(Name = "SellerState", EmitDefaultValue = false)]
        public string SellerState { get; set; }

        /// <summary>
        /// Gets or Sets BuyerState
        /// </summary>
        [DataMember(Name = "BuyerState", EmitDefaultValue = false)]
        public string BuyerState { get; set; }

        /// <summary>
        /// Gets or Sets StatusString
        /// </summary>
        [DataMember(Name = "StatusString", EmitDefaultValue = false)]
        public string StatusString { get; set; }

        /// <summary>
        /// Gets or Sets DurationString
        /// </summary>
        [DataMember(Name = "DurationString", EmitDefaultValue = false)]
        public string DurationString { get; set; }

        /// <summary>
        /// Gets or Sets DepositToSeller
        /// </summary>
        [DataMember(Name = "DepositToSeller", EmitDefaultValue = false)]
        public bool DepositToSeller { get; set; }

        /// <summary>
        /// Gets or Sets AmountCurrencyId
        /// </summary>
        [DataMember(Name = "AmountCurrencyId", EmitDefaultValue = false)]
        public int AmountCurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets Comiss
        /// </summary>
        [DataMember(Name = "Comiss", EmitDefaultValue = false)]
        public decimal Comiss { get; set; }

        /// <summary>
        /// Gets or Sets Modified
        /// </summary>
        [DataMember(Name = "Modified", EmitDefaultValue = false)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Gets or Sets ContractId
        /// </summary>
        [DataMember(Name = "ContractId", EmitDefaultValue = false)]
        public int ContractId { get; set; }

        /// <summary>
        /// Gets or Sets CanCancel
        /// </summary>
        [DataMember(Name = "CanCancel", EmitDefaultValue = false)]
        public bool CanCancel { get; set; }

        /// <summary>
        /// Gets or Sets CanAccept
        /// </summary>
        [DataMember(Name = "CanAccept", EmitDefaultValue = false)]
        public bool CanAccept { get; set; }
    }
}
