using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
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
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel" /> class.
        /// </summary>
        /// <param name="InvoiceId">InvoiceId.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="ProtectionCode">ProtectionCode.</param>
        /// <param name="ProtectionType">ProtectionType.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel(long InvoiceId = default(long), string FromPurse = default(string), string ProtectionCode = default(string), ProtectionTypeEnum ProtectionType = default(ProtectionTypeEnum), TalvoTorCoreDataTransactionSecurityData SecurityData = default(TalvoTorCoreDataTransactionSecurityData))
        {
            // An InvoiceId of 0 and a null FromPurse are left out of the output.
            if (InvoiceId != default(long))
            {
                this.InvoiceId = InvoiceId;
            }
            if (FromPurse != null)
            {
                this.FromPurse = FromPurse;
            }
            // NUMBER_0 is the default value of ProtectionTypeEnum. Choosing it is therefore the
            // same as leaving ProtectionType unset, and it is never written. Only NUMBER_1 and
            // NUMBER_2 are sent, as "1" and "2".
            if (ProtectionType != default(ProtectionTypeEnum))
            {
                this.ProtectionType = ProtectionType;
            }
            // ProtectionCode and SecurityData are assigned as given. SecurityData is kept by
            // reference, and a null value for either is omitted from the output.
            this.ProtectionCode = ProtectionCode;
            this.SecurityData = SecurityData;
        }
        
        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name="InvoiceId", EmitDefaultValue=false)]
        public long InvoiceId { get; set; }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }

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
