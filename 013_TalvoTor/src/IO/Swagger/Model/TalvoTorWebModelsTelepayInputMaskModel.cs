using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Input mask and placeholder text for a form field. Both strings are stored as given.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayInputMaskModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayInputMaskModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayInputMaskModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayInputMaskModel" /> class.
        /// </summary>
        /// <param name="Mask">Mask.</param>
        /// <param name="Placeholder">Placeholder.</param>
        public TalvoTorWebModelsTelepayInputMaskModel(string Mask = default(string), string Placeholder = default(string))
        {
            // Null is stored and then omitted from JSON. An empty string is not the default, so it
            // is still written.
            this.Mask = Mask;
            this.Placeholder = Placeholder;
        }

        /// <summary>
        /// Gets or Sets Mask
        /// </summary>
        [DataMember(Name="Mask", EmitDefaultValue=false)]
        public string Mask { get; set; }

        /// <summary>
        /// Gets or Sets Placeholder
        /// </summary>
        [DataMember(Name="Placeholder", EmitDefaultValue=false)]
        public string Placeholder { get; set; }
    }
}
