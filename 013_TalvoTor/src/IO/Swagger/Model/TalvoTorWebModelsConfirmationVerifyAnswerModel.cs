using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsConfirmationVerifyAnswerModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsConfirmationVerifyAnswerModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationVerifyAnswerModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsConfirmationVerifyAnswerModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationVerifyAnswerModel" /> class.
        /// </summary>
        /// <param name="Answer">Answer.</param>
        public TalvoTorWebModelsConfirmationVerifyAnswerModel(string Answer = default(string))
        {
            // Answer is set only when it is non-null. Otherwise it keeps its initial null, which
            // is not serialised.
            if (Answer != null)
                this.Answer = Answer;
        }

        /// <summary>
        /// Gets or Sets Answer
        /// </summary>
        [DataMember(Name="Answer", EmitDefaultValue=false)]
        public string Answer { get; set; }

    }
}
