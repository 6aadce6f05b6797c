using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsEscrowContract
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsEscrowContract
    { 
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public StatusEnum Status { get; set; }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StateEnum
        {
            
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0,
            
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1,
            
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2
        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public StateEnum State { get; set; }
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            
            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            
            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            
            /// <summary>
            /// Enum NUMBER_32 for 32
            /// </summary>
            [EnumMember(Value = "32")]
            NUMBER_32 = 32,
            
            /// <summary>
            /// Enum NUMBER_64 for 64
            /// </summary>
            [EnumMember(Value = "64")]
            NUMBER_64 = 64,
            
            /// <summary>
            /// Enum NUMBER_128 for 128
            /// </summary>
            [EnumMember(Value = "128")]
            NUMBER_128 = 128,
            
            /// <summary>
            /// Enum NUMBER_256 for 256
            /// </summary>
            [EnumMember(Value = "256")]
            NUMBER_256 = 256,
            
            /// <summary>
            /// Enum NUMBER_512 for 512
            /// </summary>
            [EnumMember(Value = "512")]
            NUMBER_512 = 512,
            
            /// <summary>
            /// Enum NUMBER_1024 for 1024
            /// </summary>
            [EnumMember(Value = "1024")]
            NUMBER_1024 = 1024,
            
            /// <summary>
            /// Enum NUMBER_2048 for 2048
            /// </summary>
            [EnumMember(Value = "2048")]
            NUMBER_2048 = 2048,
            
            /// <summary>
            /// Enum NUMBER_4096 for 4096
            /// </summary>
            [EnumMember(Value = "4096")]
            NUMBER_4096 = 4096,
            
            /// <summary>
            /// Enum NUMBER_8192 for 8192
            /// </summary>
            [EnumMember(Value = "8192")]
            NUMBER_8192 = 8192
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="CreationDate", EmitDefaultValue=false)]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [DataMember(Name="Duration", EmitDefaultValue=false)]
        public int Duration { get; set; }

        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name="CorrWmid", EmitDefaultValue=false)]
        public string CorrWmid { get; set; }

        /// <summary>
        /// Gets or Sets DepositSeller
        /// </summary>
        [DataMember(Name="DepositSeller", EmitDefaultValue=false)]
        public decimal DepositSeller { get; set; }

        /// <summary>
        /// Gets or Sets DepositBuyer
        /// </summary>
        [DataMember(Name="DepositBuyer", EmitDefaultValue=false)]
        public decimal DepositBuyer { get; set; }

        /// <summary>
        /// Gets or Sets CurrencyId
        /// </summary>
        [DataMember(Name="CurrencyId", EmitDefaultValue=false)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets IsBuyer
        /// </summary>
        [DataMember(Name="IsBuyer", EmitDefaultValue=false)]
        public bool IsBuyer { get; set; }

        /// <summary>
        /// Gets or Sets CorrNick
        /// </summary>
        [DataMember(Name="CorrNick", EmitDefaultValue=false)]
        public string CorrNick { get; set; }

        /// <summary>
        /// Gets or Sets EscrowUrl
        /// </summary>
        [DataMember(Name="EscrowUrl", EmitDefaultValue=false)]
        public string EscrowUrl { get; set; }

        /// <summary>
        /// Gets or Sets SellerState
        /// </summary>
        [DataMember(Name="SellerState", EmitDefaultValue=false)]
        public string SellerState { get; set; }

        /// <summary>
        /// Gets or Sets BuyerState
        /// </summary>
        [DataMember(Name="BuyerState", EmitDefaultValue=false)]
        public string BuyerState { get; set; }

        /// <summary>
        /// Gets or Sets StatusString
        /// </summary>
        [DataMember(Name="StatusString", EmitDefaultValue=false)]
        public string StatusString { get; set; }

        /// <summary>
        /// Gets or Sets DurationString
        /// </summary>
        [DataMember(Name="DurationString", EmitDefaultValue=false)]
        public string DurationString { get; set; }

        /// <summary>
        /// Gets or Sets DepositToSeller
        /// </summary>
        [DataMember(Name="DepositToSeller", EmitDefaultValue=false)]
        public bool DepositToSeller { get; set; }

        /// <summary>
        /// Gets or Sets AmountCurrencyId
        /// </summary>
        [DataMember(Name="AmountCurrencyId", EmitDefaultValue=false)]
        public int AmountCurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets Comiss
        /// </summary>
        [DataMember(Name="Comiss", EmitDefaultValue=false)]
        public decimal Comiss { get; set; }

        /// <summary>
        /// Gets or Sets Modified
        /// </summary>
        [DataMember(Name="Modified", EmitDefaultValue=false)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Gets or Sets DurationToDeal
        /// </summary>
        [DataMember(Name="DurationToDeal", EmitDefaultValue=false)]
        public int DurationToDeal { get; set; }

        /// <summary>
        /// Gets or Sets Versions
        /// </summary>
        [DataMember(Name="Versions", EmitDefaultValue=false)]
        public List<int?> Versions { get; set; }

        /// <summary>
        /// Gets or Sets VersionId
        /// </summary>
        [DataMember(Name="VersionId", EmitDefaultValue=false)]
        public int VersionId { get; set; }

        /// <summary>
        /// Gets or Sets CanCancel
        /// </summary>
        [DataMember(Name="CanCancel", EmitDefaultValue=false)]
        public bool CanCancel { get; set; }

        /// <summary>
        /// Gets or Sets CanAccept
        /// </summary>
        [DataMember(Name="CanAccept", EmitDefaultValue=false)]
        public bool CanAccept { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowContract" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsEscrowContract() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowContract" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="CreationDate">CreationDate.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Duration">Duration.</param>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="DepositSeller">DepositSeller.</param>
        /// <param name="DepositBuyer">DepositBuyer.</param>
        /// <param name="CurrencyId">CurrencyId.</param>
        /// <param name="Status">Status.</param>
        /// <param name="State">State (default to StateEnum.NUMBER_0).</param>
        /// <param name="IsBuyer">IsBuyer.</param>
        /// <param name="CorrNick">CorrNick.</param>
        /// <param name="EscrowUrl">EscrowUrl.</param>
        /// <param name="SellerState">SellerState.</param>
        /// <param name="BuyerState">BuyerState.</param>
        /// <param name="StatusString">StatusString.</param>
        /// <param name="DurationString">DurationString.</param>
        /// <param name="DepositToSeller">DepositToSeller.</param>
        /// <param name="AmountCurrencyId">AmountCurrencyId.</param>
        /// <param name="Comiss">Comiss.</param>
        /// <param name="Modified">Modified.</param>
        /// <param name="DurationToDeal">DurationToDeal.</param>
        /// <param name="Versions">Versions.</param>
        /// <param name="VersionId">VersionId.</param>
        /// <param name="CanCancel">CanCancel.</param>
        /// <param name="CanAccept">CanAccept.</param>
        public TalvoTorWebModelsEscrowContract(int Id = default(int), DateTime CreationDate = default(DateTime), string Description = null, decimal Amount = default(decimal), int Duration = default(int), string CorrWmid = null, decimal DepositSeller = default(decimal), decimal DepositBuyer = default(decimal), int CurrencyId = default(int), StatusEnum Status = default(StatusEnum), StateEnum State = StateEnum.NUMBER_0, bool IsBuyer = default(bool), string CorrNick = null, string EscrowUrl = null, string SellerState = null, string BuyerState = null, string StatusString = null, string DurationString = null, bool DepositToSeller = default(bool), int AmountCurrencyId = default(int), decimal Comiss = default(decimal), DateTime Modified = default(DateTime), int DurationToDeal = default(int), List<int?> Versions = null, int VersionId = default(int), bool CanCancel = default(bool), bool CanAccept = default(bool))
        {
            // A zero Id is not stored and is omitted on serialization, so it cannot be told apart
            // from a missing Id.
            if (Id != 0) {
            this.Id = Id;
            }
            // default(DateTime) is 0001-01-01 00:00:00. That value is skipped here and omitted
            // from the JSON as unset.
            if (CreationDate != default(DateTime)) {
            this.CreationDate = CreationDate;
            }
            if (Amount != 0) {
            this.Amount = Amount;
            }
            if (Duration != 0) {
            this.Duration = Duration;
            }
            if (DepositSeller != 0) {
            this.DepositSeller = DepositSeller;
            }
            if (DepositBuyer != 0) {
            this.DepositBuyer = DepositBuyer;
            }
            if (CurrencyId != 0) {
            this.CurrencyId = CurrencyId;
            }
            // StatusEnum has no member for 0, so default(StatusEnum) is an unnamed value. It stays
            // 0 and is omitted on serialization. The named values are powers of two, from 1 to
            // 8192.
            if (Status != 0) {
            this.Status = Status;
            }
            // NUMBER_0 is the zero value, so a contract in state NUMBER_0 never carries State in
            // its JSON. Readers must treat a missing State as NUMBER_0.
            if (State != 0) {
            this.State = State;
            }
            // Boolean flags that are false are never emitted. A missing IsBuyer, DepositToSeller,
            // CanCancel or CanAccept means false.
            if (IsBuyer != false) {
            this.IsBuyer = IsBuyer;
            }
            if (DepositToSeller != false) {
            this.DepositToSeller = DepositToSeller;
            }
            if (AmountCurrencyId != 0) {
            this.AmountCurrencyId = AmountCurrencyId;
            }
            // Amounts, deposits and Comiss of 0 are omitted, so a zero commission arrives as a
            // missing member.
            if (Comiss != 0) {
            this.Comiss = Comiss;
            }
            // Modified follows the same rule as CreationDate. The minimum DateTime counts as
            // unset.
            if (Modified != default(DateTime)) {
            this.Modified = Modified;
            }
            if (DurationToDeal != 0) {
            this.DurationToDeal = DurationToDeal;
            }
            // A VersionId of 0 is dropped. Nothing checks it against the entries in Versions.
            if (VersionId != 0) {
            this.VersionId = VersionId;
            }
            if (CanCancel != false) {
            this.CanCancel = CanCancel;
            }
            if (CanAccept != false) {
            this.CanAccept = CanAccept;
            }
            // Reference fields are assigned without guards, and nulls among them are omitted on
            // output.
            this.Description = Description;
            this.CorrWmid = CorrWmid;
            this.CorrNick = CorrNick;
            this.EscrowUrl = EscrowUrl;
            this.SellerState = SellerState;
            this.BuyerState = BuyerState;
            this.StatusString = StatusString;
            this.DurationString = DurationString;
            // Versions is kept by reference. Its entries are nullable ints, so a list may hold
            // nulls.
            this.Versions = Versions;
        }
    }
}
