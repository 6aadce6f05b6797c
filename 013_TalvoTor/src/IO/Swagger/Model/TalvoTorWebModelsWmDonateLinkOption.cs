using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateLinkOption
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateLinkOption {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkOption" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateLinkOption() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkOption" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Value">Value.</param>
        public TalvoTorWebModelsWmDonateLinkOption(string Name = null, string Value = null) {
            // Name and Value are stored as given, and a null one is not serialized. Nothing here
            // enforces unique names.
            this.Name = Name;
            this.Value = Value;
        }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
    }
}
