using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Binary messages key every field by its property name, so renaming a property changes the
    /// wire key for both JSON and MessagePack.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketInitiateResult {
        /// <summary>
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ConfirmationMethodsEnum {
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
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [DataMember(Name = "ConfirmationMethods", EmitDefaultValue = false)]
        public ConfirmationMethodsEnum ConfirmationMethods { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketInitiateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketInitiateResult () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketInitiateResult" /> class.
        /// </summary>
        /// <param name="InvoiceId">InvoiceId.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Email">Email.</param>
        /// <param name="Link">Link.</param>
        /// <param name="ConfirmationMethods">ConfirmationMethods.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsMarketInitiateResult (long InvoiceId = default (long), string Name = default (string), string Email = default (string), string Link = default (string), ConfirmationMethodsEnum ConfirmationMethods = default (ConfirmationMethodsEnum), System.Guid OperationId = default (System.Guid), string Challenge = default (string)) {
            // An InvoiceId of 0 is never assigned here, which leaves the property at 0 anyway, so
            // 0 means "no invoice" to callers.
            if (InvoiceId != default (long)) {
                this.InvoiceId = InvoiceId;
            }
            // The enum has no member for 0, so default(ConfirmationMethodsEnum) is an unnamed
            // value; skipping it keeps that 0 unset and, with EmitDefaultValue false, unsent.
            if(ConfirmationMethods != default(ConfirmationMethodsEnum)) {
                this.ConfirmationMethods = ConfirmationMethods;
            }
            // Guid.Empty is treated as "no operation" and is never copied in, matching how it is
            // dropped on output.
            if(OperationId != default(System.Guid)) {
                this.OperationId = OperationId;
            }
            // Strings are copied as given, including null and the empty string; only null is
            // dropped from the output.
            this.Name = Name;
            this.Email = Email;
            this.Link = Link;
            this.Challenge = Challenge;
        }

        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public long InvoiceId { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public string Email { get; set; }
        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name = "Link", EmitDefaultValue = false)]
        public string Link { get; set; }
        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name = "OperationId", EmitDefaultValue = false)]
        public System.Guid OperationId { get; set; }
        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name = "Challenge", EmitDefaultValue = false)]
        public string Challenge { get; set; }
    }
}
