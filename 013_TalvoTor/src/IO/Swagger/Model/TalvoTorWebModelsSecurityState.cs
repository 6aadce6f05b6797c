using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// The account security checklist, as a list of items.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSecurityState {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSecurityState" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSecurityState() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSecurityState" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsSecurityState(List<TalvoTorWebModelsSecurityStateItem> Items = default(List<TalvoTorWebModelsSecurityStateItem>)) {
            // Items is stored by reference; a null list is left out of the output.
            this.Items = Items;
        }
        
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsSecurityStateItem> Items { get; set; }
    }
}
