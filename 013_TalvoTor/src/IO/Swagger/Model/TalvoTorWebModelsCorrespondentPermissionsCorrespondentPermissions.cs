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
    /// TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions
    { 
        /// <summary>
        /// Defines Permissions
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PermissionsEnum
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
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4
        }

        /// <summary>
        /// Gets or Sets Permissions
        /// </summary>
        [DataMember(Name="Permissions", EmitDefaultValue=false)]
        public PermissionsEnum Permissions { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions" /> class.
        /// </summary>
        /// <param name="TransactionConfirmationRequired">TransactionConfirmationRequired.</param>
        public TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions(PermissionsEnum Permissions = PermissionsEnum.NUMBER_0, bool TransactionConfirmationRequired = default(bool))
        {
            // Permissions defaults to NUMBER_0, and that zero value is omitted from JSON.
            if (Permissions != null)
                this.Permissions = Permissions;
            // A false TransactionConfirmationRequired is not emitted. Only true reaches the wire.
            if (TransactionConfirmationRequired != null)
                this.TransactionConfirmationRequired = TransactionConfirmationRequired;
        }

        /// <summary>
        /// Gets or Sets TransactionConfirmationRequired
        /// </summary>
        [DataMember(Name="TransactionConfirmationRequired", EmitDefaultValue=false)]
        public bool TransactionConfirmationRequired { get; set; }

    }
}
