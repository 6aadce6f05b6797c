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
    /// This class declares its own nested ConfirmationMethodsEnum with the same values as the one
    /// in TalvoTorWebModelsInitiateTransactionResult. The two are distinct types, so moving a value
    /// between them needs a cast. No member is 0, so an unset value holds 0 and is omitted from the
    /// JSON. A false PreviousInvoiceNotPaid and a zero PreviousInvoiceId are also omitted.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsInitiateWmToPhoneResult
    {
        /// <summary>
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ConfirmationMethodsEnum
        {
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
            NUMBER_128 = 128        }
        /// <summary>
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [DataMember(Name="ConfirmationMethods", EmitDefaultValue=false)]
        public ConfirmationMethodsEnum ConfirmationMethods { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateWmToPhoneResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsInitiateWmToPhoneResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateWmToPhoneResult" /> class.
        /// </summary>
        /// <param name="PreviousInvoiceNotPaid">PreviousInvoiceNotPaid.</param>
        /// <param name="PreviousInvoiceId">PreviousInvoiceId.</param>
        /// <param name="ConfirmationMethods">ConfirmationMethods.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsInitiateWmToPhoneResult(bool PreviousInvoiceNotPaid = default(bool), int PreviousInvoiceId = default(int), ConfirmationMethodsEnum ConfirmationMethods = default(ConfirmationMethodsEnum), Guid OperationId = default(Guid), string Challenge = default(string))
        {
                // A false PreviousInvoiceNotPaid is skipped and also left out of the JSON, so
                // readers get false when the key is missing.
                if (PreviousInvoiceNotPaid != default(bool))
                {
                    this.PreviousInvoiceNotPaid = PreviousInvoiceNotPaid;
                }
                // A zero PreviousInvoiceId is skipped; the property already holds 0. Nothing here
                // ties it to PreviousInvoiceNotPaid.
                if (PreviousInvoiceId != default(int))
                {
                    this.PreviousInvoiceId = PreviousInvoiceId;
                }
                // 0 matches no member; with no argument the property stays at 0.
                if (ConfirmationMethods != default(ConfirmationMethodsEnum))
                {
                    this.ConfirmationMethods = ConfirmationMethods;
                }
                if (OperationId != default(Guid))
                {
                    this.OperationId = OperationId;
                }
                // Challenge is stored as given, null included.
                this.Challenge = Challenge;
        }

        /// <summary>
        /// Gets or Sets PreviousInvoiceNotPaid
        /// </summary>
        [DataMember(Name="PreviousInvoiceNotPaid", EmitDefaultValue=false)]
        public bool PreviousInvoiceNotPaid { get; set; }
        /// <summary>
        /// Gets or Sets PreviousInvoiceId
        /// </summary>
        [DataMember(Name="PreviousInvoiceId", EmitDefaultValue=false)]
        public int PreviousInvoiceId { get; set; }


        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name="OperationId", EmitDefaultValue=false)]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name="Challenge", EmitDefaultValue=false)]
        public string Challenge { get; set; }
    }
}
