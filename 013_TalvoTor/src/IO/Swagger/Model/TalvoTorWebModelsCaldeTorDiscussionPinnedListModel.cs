using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorDiscussionPinnedListModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussionPinnedListModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussionPinnedListModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussionPinnedListModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussionPinnedListModel" /> class.
        /// </summary>
        /// <param name="CountAll">CountAll.</param>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsCaldeTorDiscussionPinnedListModel(int CountAll = default(int), List<TalvoTorWebModelsCaldeTorPinnedDiscussViewModel> Items = null)
        {
            // A CountAll of zero is dropped from the JSON. CountAll may differ from Items.Count,
            // for example when the list holds only one page.
            if(CountAll != default(int))
            {
                this.CountAll = CountAll;
            }
            // A null Items is omitted, while an empty list is still written as [].
            this.Items = Items;
        }
        
        /// <summary>
        /// Gets or Sets CountAll
        /// </summary>
        [DataMember(Name="CountAll", EmitDefaultValue=false)]
        public int CountAll { get; set; }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorPinnedDiscussViewModel> Items { get; set; }
    }
}
