using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// ChatStatesModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsChatChatStatesModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsChatChatStatesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsChatChatStatesModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsChatChatStatesModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsChatChatStatesModel(List<TalvoTorWebModelsChatChatStateModel> Items = null)
        {
            // The list reference is stored as is, without copying. Changes the caller makes later
            // are seen here. A null list is not serialized, while an empty list is.
            this.Items = Items;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsChatChatStateModel> Items { get; set; }
    }
}
