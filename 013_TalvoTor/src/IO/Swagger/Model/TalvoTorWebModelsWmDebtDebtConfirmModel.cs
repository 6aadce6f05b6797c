using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtDebtConfirmModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtDebtConfirmModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtConfirmModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtDebtConfirmModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtConfirmModel" /> class.
        /// </summary>
        /// <param name="Answer">Answer.</param>
        public TalvoTorWebModelsWmDebtDebtConfirmModel(string Answer = null) {
            // Answer is only assigned when non-null, so a null argument leaves the property at its
            // default. With EmitDefaultValue=false, a null Answer is left out of the serialized
            // data rather than sent as null.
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
