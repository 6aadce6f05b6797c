using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsRecentMarkReadModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsRecentMarkReadModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentMarkReadModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsRecentMarkReadModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentMarkReadModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="MsgIds">MsgIds.</param>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsRecentMarkReadModel(string Wmid = default(string), List<long?> MsgIds = default(List<long?>), List<TalvoTorWebModelsRecentViewedItem> Items = default(List<TalvoTorWebModelsRecentViewedItem>))
        {
            // Wmid and both lists are stored by reference without checks. Null lists are omitted
            // from serialized output, while an empty list is still written.
            this.Wmid = Wmid;
            // MsgIds holds nullable longs, so a list may carry null entries. These are serialized
            // as they stand and are not filtered here.
            this.MsgIds = MsgIds;
            this.Items = Items;
        }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets MsgIds
        /// </summary>
        [DataMember(Name="MsgIds", EmitDefaultValue=false)]
        public List<long?> MsgIds { get; set; }
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsRecentViewedItem> Items { get; set; }
    }
}
