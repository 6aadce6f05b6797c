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
    /// TalvoTorWebModelsConfirmationConfirmationInitiateRequest
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsConfirmationConfirmationInitiateRequest
    { 
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            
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
            NUMBER_128 = 128
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationConfirmationInitiateRequest" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsConfirmationConfirmationInitiateRequest() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationConfirmationInitiateRequest" /> class.
        /// </summary>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="VendorCheck">VendorCheck.</param>
        /// <param name="AndoidAppHash">AndoidAppHash.</param>
        public TalvoTorWebModelsConfirmationConfirmationInitiateRequest(Guid OperationId = default(Guid), TypeEnum Type = default(TypeEnum), TalvoTorWebModelsVendorCheckModel VendorCheck = default(TalvoTorWebModelsVendorCheckModel), string AndoidAppHash = default(string))
        {
            // A Guid.Empty OperationId is the default value, so it is left out of the JSON. The
            // request then carries no OperationId field at all.
            if (OperationId != null)
                this.OperationId = OperationId;
            // Type defaults to default(TypeEnum), which is 0, and 0 is not one of the declared
            // members (4 to 128). Leaving Type out therefore stores an undeclared value, and that
            // value is then omitted from the JSON as a default.
            if (Type != null)
                this.Type = Type;
            // VendorCheck and AndoidAppHash are copied as given. A null for either means the
            // member is not serialised.
            this.VendorCheck = VendorCheck;
            // The property name AndoidAppHash is the wire key for both JSON and MessagePack,
            // because MessagePackObject(true) keys members by name. Renaming the property would
            // change the payload.
            this.AndoidAppHash = AndoidAppHash;
        }

        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name="OperationId", EmitDefaultValue=false)]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Gets or Sets VendorCheck
        /// </summary>
        [DataMember(Name="VendorCheck", EmitDefaultValue=false)]
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }

        /// <summary>
        /// Gets or Sets AndoidAppHash
        /// </summary>
        [DataMember(Name="AndoidAppHash", EmitDefaultValue=false)]
        public string AndoidAppHash { get; set; }

    }
}
