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
    /// TalvoTorWebModelsCaldeTorDiscussionInitDataModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussionInitDataModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussionInitDataModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussionInitDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussionInitDataModel" /> class.
        /// </summary>
        /// <param name="News">News.</param>
        /// <param name="Stats">Stats.</param>
        public TalvoTorWebModelsCaldeTorDiscussionInitDataModel(TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel News = null, TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel Stats = null)
        {
            // Both sections are optional, and a null one is left out of the JSON.
            this.News = News;
            this.Stats = Stats;
        }
        
        /// <summary>
        /// Gets or Sets News
        /// </summary>
        [DataMember(Name="News", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel News { get; set; }

        /// <summary>
        /// Gets or Sets Stats
        /// </summary>
        [DataMember(Name="Stats", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel Stats { get; set; }
    }
}
