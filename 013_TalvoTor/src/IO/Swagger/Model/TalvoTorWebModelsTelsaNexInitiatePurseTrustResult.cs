using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexInitiatePurseTrustResult
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexInitiatePurseTrustResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexInitiatePurseTrustResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexInitiatePurseTrustResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexInitiatePurseTrustResult" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexInitiatePurseTrustResult(bool AlreadyTrusted = default(bool), int AnswerLength = default(int), string SecureSmsId = default(string), string IntroHtml = default(string), Guid OperationId = default(Guid), string Challenge = default(string))
        {
            this.AlreadyTrusted = AlreadyTrusted;
            this.AnswerLength = AnswerLength;
            this.SecureSmsId = SecureSmsId;
            this.IntroHtml = IntroHtml;
            this.OperationId = OperationId;
            this.Challenge = Challenge;
        }

        /// <summary>
        /// Gets or Sets AlreadyTrusted
        /// </summary>
        [DataMember(Name="AlreadyTrusted", EmitDefaultValue=false)]
        public bool AlreadyTrusted { get; set; }

        /// <summary>
        /// Gets or Sets AnswerLength
        /// </summary>
        [DataMember(Name="AnswerLength", EmitDefaultValue=false)]
        public int AnswerLength { get; set; }

        /// <summary>
        /// Gets or Sets SecureSmsId
        /// </summary>
        [DataMember(Name="SecureSmsId", EmitDefaultValue=false)]
        public string SecureSmsId { get; set; }

        /// <summary>
        /// Gets or Sets IntroHtml
        /// </summary>
        [DataMember(Name="IntroHtml", EmitDefaultValue=false)]
        public string IntroHtml { get; set; }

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
