using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexConfirmPurseTrustModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexConfirmPurseTrustModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexConfirmPurseTrustModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexConfirmPurseTrustModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexConfirmPurseTrustModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexConfirmPurseTrustModel(string Answer = default(string))
        {
            this.Answer = Answer;
        }

        /// <summary>
        /// Gets or Sets Answer
        /// </summary>
        [DataMember(Name="Answer", EmitDefaultValue=false)]
        public string Answer { get; set; }
    }
}
