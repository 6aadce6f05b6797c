using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCorrespondentsSaveModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentsSaveModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentsSaveModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentsSaveModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentsSaveModel" /> class.
        /// </summary>
        /// <param name="Nick">Nick.</param>
        public TalvoTorWebModelsCorrespondentsSaveModel(string Nick = default(string))
        {
            // Nick is set only when it is non-null, and a null Nick is not serialised.
            if (Nick != null)
                this.Nick = Nick;
        }

        /// <summary>
        /// Gets or Sets Nick
        /// </summary>
        [DataMember(Name="Nick", EmitDefaultValue=false)]
        public string Nick { get; set; }

    }
}
