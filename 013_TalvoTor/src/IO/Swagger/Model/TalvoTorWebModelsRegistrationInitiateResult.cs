using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Response to starting registration, sent as JSON with Newtonsoft.Json and as MessagePack.
    /// MessagePackObject(true) keys each member by its property name, so renaming a property
    /// changes the MessagePack key as well as the JSON name.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationInitiateResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationInitiateResult" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationInitiateResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationInitiateResult" /> class.
        /// </summary>
        /// <param name="CaptchaRequired">CaptchaRequired.</param>
        /// <param name="CaptchaConfirmationId">CaptchaConfirmationId.</param>
        /// <param name="Base64Image">Base64Image.</param>
        /// <param name="AnswerLength">AnswerLength.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsRegistrationInitiateResult(bool CaptchaRequired = default(bool), Guid CaptchaConfirmationId = default(Guid), string Base64Image = default(string), int AnswerLength = default(int), Guid OperationId = default(Guid), string Challenge = default(string)) {
            // Each value-type argument is copied only when it differs from its default, so false,
            // Guid.Empty and 0 leave the property at its default, which gives the same result.
            if(CaptchaRequired != default(bool))
            {
                this.CaptchaRequired = CaptchaRequired;
            }
            if(CaptchaConfirmationId != default(Guid))
            {
                this.CaptchaConfirmationId = CaptchaConfirmationId;
            }
            if(AnswerLength != default(int))
            {
                this.AnswerLength = AnswerLength;
            }
            if(OperationId != default(Guid))
            {
                this.OperationId = OperationId;
            }
            // Strings are copied as given; a null stays null and, with EmitDefaultValue=false, is
            // left out of the output.
            this.Base64Image = Base64Image;
            this.Challenge = Challenge;
        }
        
        /// <summary>
        /// Gets or Sets CaptchaRequired
        /// </summary>
        [DataMember(Name="CaptchaRequired", EmitDefaultValue=false)]
        public bool CaptchaRequired { get; set; }
        /// <summary>
        /// Gets or Sets CaptchaConfirmationId
        /// </summary>
        [DataMember(Name="CaptchaConfirmationId", EmitDefaultValue=false)]
        public Guid CaptchaConfirmationId { get; set; }
        /// <summary>
        /// Gets or Sets Base64Image
        /// </summary>
        [DataMember(Name="Base64Image", EmitDefaultValue=false)]
        public string Base64Image { get; set; }
        /// <summary>
        /// Gets or Sets AnswerLength
        /// </summary>
        [DataMember(Name="AnswerLength", EmitDefaultValue=false)]
        public int AnswerLength { get; set; }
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
