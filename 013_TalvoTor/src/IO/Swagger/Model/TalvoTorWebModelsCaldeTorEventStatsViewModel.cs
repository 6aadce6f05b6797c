using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsCaldeTorEventStatsViewModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorEventStatsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorEventStatsViewModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorEventStatsViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorEventStatsViewModel" /> class.
        /// </summary>
        /// <param name="DiscussCount">DiscussCount.</param>
        /// <param name="DiscussUnreadedCount">DiscussUnreadedCount.</param>
        /// <param name="ViewsCount">ViewsCount.</param>
        /// <param name="Reactions">Reactions.</param>

        public TalvoTorWebModelsCaldeTorEventStatsViewModel(int DiscussCount = 0, int DiscussUnreadedCount = 0, int ViewsCount = 0, TalvoTorWebModelsCaldeTorReactionViewModel Reactions = default(TalvoTorWebModelsCaldeTorReactionViewModel))
        {

            // A zero count is left unassigned, which matches the property's own default, so the
            // result is the same either way; with EmitDefaultValue=false a zero count is also left
            // out of the output, so readers see it as absent rather than as 0.
            if (DiscussCount != 0)
                this.DiscussCount = DiscussCount;
            // The same zero rule applies here: an unread count of 0 is never written, so any code
            // that reads this back must treat a missing field as 0.
            if (DiscussUnreadedCount != 0)
                this.DiscussUnreadedCount = DiscussUnreadedCount;
            if (ViewsCount != 0)
                this.ViewsCount = ViewsCount;

            // Reactions is assigned even when null; a null value is then omitted from the output
            // rather than written as null.
            this.Reactions = Reactions;
        }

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
