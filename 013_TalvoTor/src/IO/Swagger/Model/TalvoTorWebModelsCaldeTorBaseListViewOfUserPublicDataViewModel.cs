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
    /// TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel" /> class.
        /// </summary>
        /// <param name="CountAll">CountAll.</param>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel(int CountAll = default(int), List<TalvoTorWebModelsCaldeTorUserPublicDataViewModel> Items = null)
        {
            // A CountAll of zero is skipped and is not emitted. An empty result can therefore
            // arrive with no CountAll field, and a reader should treat a missing field as zero.
            if(CountAll != default(int))
            {
                // CountAll is kept apart from Items, and nothing here ties it to Items.Count.
                // Example: CountAll 120 with 20 items is allowed.
                this.CountAll = CountAll;
            }
            // A null Items list is left out of the JSON, while an empty list is still written as
            // [].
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
        public List<TalvoTorWebModelsCaldeTorUserPublicDataViewModel> Items { get; set; }
    }
}
