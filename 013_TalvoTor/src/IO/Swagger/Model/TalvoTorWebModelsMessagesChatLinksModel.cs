using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessagesChatLinksModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatLinksModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesChatLinksModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatLinksModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        /// <param name="HasMore">HasMore (default to false).</param>
        public TalvoTorWebModelsMessagesChatLinksModel(List<TalvoTorWebModelsMessagesChatLinkModel> Items = null, bool HasMore = false)
        {
            // use default value if no "HasMore" provided
            if (HasMore)
            {
                // Only true is assigned, so HasMore=false is never emitted and a missing key reads
                // back as false.
                this.HasMore = HasMore;
            }
            // Items is stored by reference. A null list is omitted from output, while an empty
            // list is written as [].
            this.Items = Items;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsMessagesChatLinkModel> Items { get; set; }

        /// <summary>
        /// Gets or Sets HasMore
        /// </summary>
        [DataMember(Name="HasMore", EmitDefaultValue=false)]
        public bool HasMore { get; set; }
    }
}
