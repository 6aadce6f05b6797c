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
    /// Login result. StringEnumConverter writes ConfirmationMethods as the EnumMember strings "4"
    /// to "128". No member is 0, so an unset value holds 0, names no member and is omitted from
    /// JSON. This nested enum is a distinct type from the same-named enums in the other result
    /// classes. A false ConfirmationRequired, a ConfirmationCtxId of Guid.Empty and null strings
    /// are also left out. Readers therefore get false, Guid.Empty or null when a key is missing.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginLoginResult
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
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginLoginResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginLoginResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginLoginResult" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="ConfirmationRequired">ConfirmationRequired.</param>
        /// <param name="ConfirmationCtxId">ConfirmationCtxId.</param>
        /// <param name="ConfirmationMethods">ConfirmationMethods.</param>
        /// <param name="ConfirmationReason">ConfirmationReason.</param>
        /// <param name="Token">Token.</param>
        /// <param name="RefreshToken">RefreshToken.</param>
        public TalvoTorWebModelsLoginLoginResult(string Wmid = default(string), bool ConfirmationRequired = default(bool), Guid ConfirmationCtxId = default(Guid), ConfirmationMethodsEnum ConfirmationMethods = default(ConfirmationMethodsEnum), string ConfirmationReason = default(string), string Token = default(string), string RefreshToken = default(string))
        {
                // A false ConfirmationRequired is skipped; the property already holds false.
                if (ConfirmationRequired != default(bool))
                {
                    this.ConfirmationRequired = ConfirmationRequired;
                }
                // Guid.Empty is skipped and, being the default, never written to JSON.
                if (ConfirmationCtxId != default(Guid))
                {
                    this.ConfirmationCtxId = ConfirmationCtxId;
                }
                // 0 matches no member; with no argument the property stays at 0.
                if (ConfirmationMethods != default(ConfirmationMethodsEnum))
                {
                    this.ConfirmationMethods = ConfirmationMethods;
                }
                // These strings are stored as given, null included. Null values are omitted from
                // JSON, so a result without Token reads back with Token null.
                this.Wmid = Wmid;
                this.ConfirmationReason = ConfirmationReason;
                this.Token = Token;
                this.RefreshToken = RefreshToken;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets ConfirmationRequired
        /// </summary>
        [DataMember(Name="ConfirmationRequired", EmitDefaultValue=false)]
        public bool ConfirmationRequired { get; set; }
        /// <summary>
        /// Gets or Sets ConfirmationCtxId
        /// </summary>
        [DataMember(Name="ConfirmationCtxId", EmitDefaultValue=false)]
        public Guid ConfirmationCtxId { get; set; }


        /// <summary>
        /// Gets or Sets ConfirmationReason
        /// </summary>
        [DataMember(Name="ConfirmationReason", EmitDefaultValue=false)]
        public string ConfirmationReason { get; set; }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name="Token", EmitDefaultValue=false)]
        public string Token { get; set; }

        /// <summary>
        /// Gets or Sets RefreshToken
        /// </summary>
        [DataMember(Name="RefreshToken", EmitDefaultValue=false)]
        public string RefreshToken { get; set; }
    }
}
