using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using MessagePack;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorGroupsModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGroupsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGroupsModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupsModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        /// <param name="Total">Total.</param>
        public TalvoTorWebModelsCaldeTorGroupsModel(List<TalvoTorWebModelsCaldeTorGroupViewModel> Items = default(List<TalvoTorWebModelsCaldeTorGroupViewModel>), int Total = default(int))
        {
            // A Total of 0 is omitted and reads back as 0. Nothing here checks Total against
            // Items.Count, so the two can disagree.
            if (Total != default(int))
            {
                this.Total = Total;
            }
            // Items is stored by reference. A null list is omitted, while an empty list is
            // written.
            this.Items = Items;
        }
        
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorGroupViewModel> Items { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name="Total", EmitDefaultValue=false)]
        public int Total { get; set; }
    }
}
