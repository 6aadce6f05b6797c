using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsCaldeTorFeedStatsViewModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFeedStatsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedStatsViewModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFeedStatsViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedStatsViewModel" /> class.
        /// </summary>
        /// <param name="EventId">EventId.</param>
        /// <param name="IsNew">IsNew.</param>
        /// <param name="Pinned">Pinned.</param>
        /// <param name="DiscussCount">DiscussCount.</param>
        /// <param name="DiscussUnreadedCount">DiscussUnreadedCount.</param>
        /// <param name="ViewsCount">ViewsCount.</param>
        /// <param name="Reactions">Reactions.</param>

        public TalvoTorWebModelsCaldeTorFeedStatsViewModel(int EventId = 0, bool IsNew = false, bool Pinned = false, int DiscussCount = 0, int DiscussUnreadedCount = 0, int ViewsCount = 0, TalvoTorWebModelsCaldeTorReactionViewModel Reactions = default(TalvoTorWebModelsCaldeTorReactionViewModel))
        {

            // As in the other models, zero and false values are skipped here and omitted from the
            // output, so an absent EventId, IsNew, Pinned or count reads back as 0 or false.
            if (EventId != 0)
                this.EventId = EventId;
            if (IsNew != false)
                this.IsNew = IsNew;
            if (Pinned != false)
                this.Pinned = Pinned;
            if (DiscussCount != 0)
                this.DiscussCount = DiscussCount;
            if (DiscussUnreadedCount != 0)
                this.DiscussUnreadedCount = DiscussUnreadedCount;
            if (ViewsCount != 0)
                this.ViewsCount = ViewsCount;

            // Reactions is stored even when null.
            this.Reactions = Reactions;
        }

        /// <summary>
        /// Gets or Sets EventId
        /// </summary>
        [DataMember(Name="EventId", EmitDefaultValue=false)]
        public int EventId { get; set; }

        /// <summary>
        /// Gets or Sets IsNew
        /// </summary>
        [DataMember(Name="IsNew", EmitDefaultValue=false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or Sets Pinned
        /// </summary>
        [DataMember(Name="Pinned", EmitDefaultValue=false)]
        public bool Pinned { get; set; }

        /// <summary>
        /// Gets or Sets DiscussCount
        /// </summary>
        [DataMember(Name="DiscussCount", EmitDefaultValue=false)]
        public int DiscussCount { get; set; }

        /// <summary>
        /// Gets or Sets DiscussUnreadedCount
        /// </summary>
        [DataMember(Name="DiscussUnreadedCount", EmitDefaultValue=false)]
        public int DiscussUnreadedCount { get; set; }

        /// <summary>
        /// Gets or Sets ViewsCount
        /// </summary>
        [DataMember(Name="ViewsCount", EmitDefaultValue=false)]
        public int ViewsCount { get; set; }

        /// <summary>
        /// Gets or Sets Reactions
        /// </summary>
        [DataMember(Name="Reactions", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorReactionViewModel Reactions { get; set; }

    }
}
