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
    /// TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel" /> class.
        /// </summary>
        /// <param name="Unread">Unread.</param>
        /// <param name="LastId">LastId.</param>
        public TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel(List<TalvoTorWebModelsCaldeTorDiscussNewViewModel> Unread = null, int? LastId = default(int?))
        {
            // A null Unread list is omitted from the JSON, while an empty one is written as [].
            this.Unread = Unread;
            // LastId is null when absent and is then left out. A value of 0 is still written.
            this.LastId = LastId;
        }
        
        /// <summary>
        /// Gets or Sets Unread
        /// </summary>
        [DataMember(Name="Unread", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorDiscussNewViewModel> Unread { get; set; }

        /// Gets or Sets LastId
        /// </summary>
        [DataMember(Name="LastId", EmitDefaultValue=false)]
        public int? LastId { get; set; }
    }
}
