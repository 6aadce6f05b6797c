using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// ProtectionType is written as the strings "0" to "2" through StringEnumConverter and its
    /// EnumMember values. NUMBER_0 equals the default 0, so it is omitted from the output because
    /// EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmTransactionInitiateTransactionModel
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
            NUMBER_2 = 2
        }

        /// <summary>
        /// Gets or Sets ProtectionType
        /// </summary>
        [DataMember(Name="ProtectionType", EmitDefaultValue=false)]
        public ProtectionTypeEnum ProtectionType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionInitiateTransactionModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmTransactionInitiateTransactionModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionInitiateTransactionModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="ToPurse">ToPurse.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="ProtectionType">ProtectionType (default to ProtectionTypeEnum.NUMBER_0).</param>
        /// <param name="ProtectionPeriod">ProtectionPeriod.</param>
        /// <param name="ProtectionCode">ProtectionCode.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmTransactionInitiateTransactionModel(decimal Amount = 0, string ToPurse = null, string FromPurse = null, string Notes = null, ProtectionTypeEnum ProtectionType = ProtectionTypeEnum.NUMBER_0, int ProtectionPeriod = 0, string ProtectionCode = null, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Amount 0 is omitted on output, like every zero value here.
            this.Amount = Amount;
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            this.Notes = Notes;
            // use default value if no "ProtectionType" provided
            if (ProtectionType == null)
            {
                // The constructor parameter already defaults to NUMBER_0. A caller that passes no
                // protection type therefore gets NUMBER_0, which is not serialized.
                this.ProtectionType = ProtectionTypeEnum.NUMBER_0;
            }
            else
            {
                this.ProtectionType = ProtectionType;
            }
            // ProtectionPeriod is an int, and 0 is omitted from the payload. It is not checked
            // against ProtectionType.
            this.ProtectionPeriod = ProtectionPeriod;
            // ProtectionCode is stored as given, with no check of its length or content.
            this.ProtectionCode = ProtectionCode;
            // Security data is stored by reference, and a null value is omitted.
            this.SecurityData = SecurityData;
        }
        
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets or Sets ProtectionPeriod
        /// </summary>
        [DataMember(Name="ProtectionPeriod", EmitDefaultValue=false)]
        public int ProtectionPeriod { get; set; }
        /// <summary>
        /// Gets or Sets ProtectionCode
        /// </summary>
        [DataMember(Name="ProtectionCode", EmitDefaultValue=false)]
        public string ProtectionCode { get; set; }
        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
