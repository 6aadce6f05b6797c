using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// StateEnum serializes as the JSON strings "0", "1" and "2". NUMBER_0 equals
    /// default(StateEnum), so EmitDefaultValue=false never writes it. An invoice that reads back
    /// without a State key holds NUMBER_0. The same rule drops every zero number, a default
    /// IssueDate, a null PayDate and null strings from JSON output.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsInvoice
    {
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
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2        }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public StateEnum State { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInvoice" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsInvoice()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInvoice" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="IssueDate">IssueDate.</param>
        /// <param name="PayDate">PayDate.</param>
        /// <param name="TransId">TransId.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Description">Description.</param>
        /// <param name="IssuerPurse">IssuerPurse.</param>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="CorrNick">CorrNick.</param>
        /// <param name="State">State.</param>
        /// <param name="StateDescription">StateDescription.</param>
        /// <param name="ProtectionPeriod">ProtectionPeriod.</param>
        /// <param name="TimeLive">TimeLive.</param>
        /// <param name="StoreOrderId">StoreOrderId.</param>
        /// <param name="TimeLiveDays">TimeLiveDays.</param>
        /// <param name="ProtectionPeriodDays">ProtectionPeriodDays.</param>
        /// <param name="UpdateStamp">UpdateStamp.</param>
        public TalvoTorWebModelsInvoice(long Id = default(long), int SystemId = default(int), DateTime IssueDate = default(DateTime), Nullable<DateTime> PayDate = default(Nullable<DateTime>), long TransId = default(long), decimal Amount = default(decimal), string Address = default(string), string Description = default(string), string IssuerPurse = default(string), string CorrWmid = default(string), string CorrNick = default(string), StateEnum State = default(StateEnum), string StateDescription = default(string), int ProtectionPeriod = default(int), int TimeLive = default(int), long StoreOrderId = default(long), string TimeLiveDays = default(string), string ProtectionPeriodDays = default(string), long UpdateStamp = default(long))
        {
                // Each guarded value below is skipped when it equals its type default. The
                // property already holds that default, so a zero Id or Amount ends up as 0 either
                // way.
                if (Id != default(long))
                {
                    this.Id = Id;
                }
                if (SystemId != default(int))
                {
                    this.SystemId = SystemId;
                }
                // The default DateTime is skipped here and also omitted from JSON.
                if (IssueDate != default(DateTime))
                {
                    this.IssueDate = IssueDate;
                }
                if (TransId != default(long))
                {
                    this.TransId = TransId;
                }
                if (Amount != default(decimal))
                {
                    this.Amount = Amount;
                }
                // NUMBER_0 is skipped because it equals the default; the property still ends up as
                // NUMBER_0.
                if (State != default(StateEnum))
                {
                    this.State = State;
                }
                // ProtectionPeriod and TimeLive are ints, while ProtectionPeriodDays and
                // TimeLiveDays are strings set separately below. Nothing in this class keeps each
                // pair in step.
                if (ProtectionPeriod != default(int))
                {
                    this.ProtectionPeriod = ProtectionPeriod;
                }
                if (TimeLive != default(int))
                {
                    this.TimeLive = TimeLive;
                }
                // StoreOrderId is a long; 0 is skipped and never written to JSON.
                if (StoreOrderId != default(long))
                {
                    this.StoreOrderId = StoreOrderId;
                }
                // A zero UpdateStamp is skipped and never written to JSON.
                if (UpdateStamp != default(long))
                {
                    this.UpdateStamp = UpdateStamp;
                }
                // PayDate is nullable and taken without a guard. Null is its default and is left
                // out of the JSON, while any non-null date is written, even DateTime.MinValue.
                this.PayDate = PayDate;
                // Strings below are stored as given. Null values are omitted from JSON, while
                // empty strings are written.
                this.Address = Address;
                this.Description = Description;
                this.IssuerPurse = IssuerPurse;
                this.CorrWmid = CorrWmid;
                this.CorrNick = CorrNick;
                this.StateDescription = StateDescription;
                this.TimeLiveDays = TimeLiveDays;
                this.ProtectionPeriodDays = ProtectionPeriodDays;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
        /// <summary>
        /// Gets or Sets IssueDate
        /// </summary>
        [DataMember(Name="IssueDate", EmitDefaultValue=false)]
        public DateTime IssueDate { get; set; }
        /// <summary>
        /// Gets or Sets PayDate
        /// </summary>
        [DataMember(Name="PayDate", EmitDefaultValue=false)]
        public Nullable<DateTime> PayDate { get; set; }
        /// <summary>
        /// Gets or Sets TransId
        /// </summary>
        [DataMember(Name="TransId", EmitDefaultValue=false)]
        public long TransId { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets IssuerPurse
        /// </summary>
        [DataMember(Name="IssuerPurse", EmitDefaultValue=false)]
        public string IssuerPurse { get; set; }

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
        /// Gets or Sets StateDescription
        /// </summary>
        [DataMember(Name="StateDescription", EmitDefaultValue=false)]
        public string StateDescription { get; set; }
        /// <summary>
        /// Gets or Sets ProtectionPeriod
        /// </summary>
        [DataMember(Name="ProtectionPeriod", EmitDefaultValue=false)]
        public int ProtectionPeriod { get; set; }
        /// <summary>
        /// Gets or Sets TimeLive
        /// </summary>
        [DataMember(Name="TimeLive", EmitDefaultValue=false)]
        public int TimeLive { get; set; }
        /// <summary>
        /// Gets or Sets StoreOrderId
        /// </summary>
        [DataMember(Name="StoreOrderId", EmitDefaultValue=false)]
        public long StoreOrderId { get; set; }

        /// <summary>
        /// Gets or Sets TimeLiveDays
        /// </summary>
        [DataMember(Name="TimeLiveDays", EmitDefaultValue=false)]
        public string TimeLiveDays { get; set; }

        /// <summary>
        /// Gets or Sets ProtectionPeriodDays
        /// </summary>
        [DataMember(Name="ProtectionPeriodDays", EmitDefaultValue=false)]
        public string ProtectionPeriodDays { get; set; }
        /// <summary>
        /// Gets or Sets UpdateStamp
        /// </summary>
        [DataMember(Name="UpdateStamp", EmitDefaultValue=false)]
        public long UpdateStamp { get; set; }
    }
}
