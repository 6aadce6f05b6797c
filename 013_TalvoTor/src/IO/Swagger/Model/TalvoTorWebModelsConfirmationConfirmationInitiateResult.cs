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
    /// TalvoTorWebModelsConfirmationConfirmationInitiateResult
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsConfirmationConfirmationInitiateResult
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationConfirmationInitiateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsConfirmationConfirmationInitiateResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationConfirmationInitiateResult" /> class.
        /// </summary>
        /// <param name="ConfirmationId">ConfirmationId.</param>
        /// <param name="Account">Account.</param>
        /// <param name="Challenge">Challenge.</param>
        /// <param name="RetryMs">RetryMs.</param>
        /// <param name="Recepient">Recepient.</param>
        /// <param name="SmsId">SmsId.</param>
        /// <param name="Base64Image">Base64Image.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Sid">Sid.</param>
        /// <param name="Aid">Aid.</param>
        /// <param name="AnswerLength">AnswerLength.</param>
        public TalvoTorWebModelsConfirmationConfirmationInitiateResult(Guid ConfirmationId = default(Guid), string Account = default(string), string Challenge = default(string), int RetryMs = default(int), string Recepient = default(string), string SmsId = default(string), string Base64Image = default(string), decimal Amount = default(decimal), long Sid = default(long), int Aid = default(int), int AnswerLength = default(int))
        {
            // Value-type results (ConfirmationId, RetryMs, Amount, Sid, Aid, AnswerLength) keep
            // whatever is passed. Any that equal their default (Guid.Empty or 0) are not emitted
            // on serialisation.
            if (ConfirmationId != null)
                this.ConfirmationId = ConfirmationId;
            // A RetryMs of 0 is dropped from JSON, so a consumer must treat a missing RetryMs the
            // same as 0.
            if (RetryMs != null)
                this.RetryMs = RetryMs;
            if (Amount != null)
                this.Amount = Amount;
            if (Sid != null)
                this.Sid = Sid;
            if (Aid != null)
                this.Aid = Aid;
            // AnswerLength of 0 is omitted in the same way. A reader sees no length rather than a
            // zero length.
            if (AnswerLength != null)
                this.AnswerLength = AnswerLength;
            // The string members below are assigned unchanged, nulls included. Null strings are
            // skipped when serialised.
            this.Account = Account;
            this.Challenge = Challenge;
            this.Recepient = Recepient;
            this.SmsId = SmsId;
            // Base64Image is held as text. Nothing in this model decodes or checks it.
            this.Base64Image = Base64Image;
        }

        /// <summary>
        /// Gets or Sets ConfirmationId
        /// </summary>
        [DataMember(Name="ConfirmationId", EmitDefaultValue=false)]
        public Guid ConfirmationId { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name="Challenge", EmitDefaultValue=false)]
        public string Challenge { get; set; }

        /// <summary>
        /// Gets or Sets RetryMs
        /// </summary>
        [DataMember(Name="RetryMs", EmitDefaultValue=false)]
        public int RetryMs { get; set; }

        /// <summary>
        /// Gets or Sets Recepient
        /// </summary>
        [DataMember(Name="Recepient", EmitDefaultValue=false)]
        public string Recepient { get; set; }

        /// <summary>
        /// Gets or Sets SmsId
        /// </summary>
        [DataMember(Name="SmsId", EmitDefaultValue=false)]
        public string SmsId { get; set; }

        /// <summary>
        /// Gets or Sets Base64Image
        /// </summary>
        [DataMember(Name="Base64Image", EmitDefaultValue=false)]
        public string Base64Image { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Sid
        /// </summary>
        [DataMember(Name="Sid", EmitDefaultValue=false)]
        public long Sid { get; set; }

        /// <summary>
        /// Gets or Sets Aid
        /// </summary>
        [DataMember(Name="Aid", EmitDefaultValue=false)]
        public int Aid { get; set; }

        /// <summary>
        /// Gets or Sets AnswerLength
        /// </summary>
        [DataMember(Name="AnswerLength", EmitDefaultValue=false)]
        public int AnswerLength { get; set; }

    }
}
