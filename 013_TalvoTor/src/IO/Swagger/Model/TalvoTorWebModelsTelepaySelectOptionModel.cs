using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// One option of a select control, made of a label, a value and a list of names.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepaySelectOptionModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepaySelectOptionModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepaySelectOptionModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepaySelectOptionModel" /> class.
        /// </summary>
        /// <param name="Label">Label.</param>
        /// <param name="Value">Value.</param>
        /// <param name="Names">Names.</param>
        public TalvoTorWebModelsTelepaySelectOptionModel(string Label = default(string), string Value = default(string), List<string> Names = default(List<string>))
        {
            // All members are reference types, so each is assigned even when null. Null members
            // are then omitted from JSON.
            this.Label = Label;
            this.Value = Value;
            // Names is stored by reference, not copied.
            this.Names = Names;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets Names
        /// </summary>
        [DataMember(Name="Names", EmitDefaultValue=false)]
        public List<string> Names { get; set; }
    }
}
