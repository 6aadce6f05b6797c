using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsMessagesEditMessageModel
    /// </summary>
    [DataContractAttribute]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessagesEditMessageModel
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesEditMessageModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesEditMessageModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesEditMessageModel" /> class.
        /// </summary>
        /// <param name="Message">Message.</param>
        public TalvoTorWebModelsMessagesEditMessageModel(string Message = default(string))
        {
            // The null check changes nothing, because the property already starts as null. A null
            // Message is left out of the output, since EmitDefaultValue is false.
            if (Message != null)
            {
                this.Message = Message;
            }
        }
        
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }
    }
}
