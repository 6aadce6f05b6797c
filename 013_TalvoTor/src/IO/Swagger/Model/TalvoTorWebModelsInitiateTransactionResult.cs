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
    /// StringEnumConverter writes ConfirmationMethods using the EnumMember values, so NUMBER_8 goes
    /// out as the JSON string "8" and is read back from "8". The members are powers of two from 4
    /// to 128, and none is 0. An unset ConfirmationMethods therefore holds 0, which names no
    /// member, and EmitDefaultValue=false leaves it out of the JSON.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsInitiateTransactionResult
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
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateTransactionResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsInitiateTransactionResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsInitiateTransactionResult" /> class.
        /// </summary>
        /// <param name="ConfirmationMethods">ConfirmationMethods.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsInitiateTransactionResult(ConfirmationMethodsEnum ConfirmationMethods = default(ConfirmationMethodsEnum), Guid OperationId = default(Guid), string Challenge = default(string))
        {
                // The default here is 0, which matches no member. Passing nothing leaves the
                // property at 0, and the guard skips it.
                if (ConfirmationMethods != default(ConfirmationMethodsEnum))
                {
                    this.ConfirmationMethods = ConfirmationMethods;
                }
                // Guid.Empty is skipped and, being the default, is never written to JSON.
                if (OperationId != default(Guid))
                {
                    this.OperationId = OperationId;
                }
                // Challenge is stored as given, null included.
                this.Challenge = Challenge;
        }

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
