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
    /// TalvoTorWebModelsCaldeTorNotificationStatsModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationStatsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationStatsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationStatsModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationStatsModel" /> class.
        /// </summary>
        /// <param name="News">News.</param>
        /// <param name="VideoCalls">VideoCalls.</param>
        /// <param name="Mails">Mails.</param>
        /// <param name="Files">Files.</param>
        /// <param name="GroupInvites">GroupInvites.</param>
        /// <param name="BusinessPageInvites">BusinessPageInvites.</param>
        /// <param name="GroupJoinRequests">GroupJoinRequests.</param>
        /// <param name="Mentions">Mentions.</param>
        /// <param name="EventAccess">EventAccess.</param>
        /// <param name="Tasks">Tasks.</param>
        /// <param name="FriendOffers">FriendOffers.</param>
        /// <param name="Messages">Messages.</param>
        public TalvoTorWebModelsCaldeTorNotificationStatsModel(int News = default(int), int VideoCalls = default(int), int Mails = default(int), int Files = default(int), int GroupInvites = default(int), int BusinessPageInvites = default(int), int GroupJoinRequests = default(int), int Mentions = default(int), int EventAccess = default(int), int Tasks = default(int), int FriendOffers = default(int), int Messages = default(int))
        {
            // Every counter uses the same pattern. A skipped assignment leaves the property at 0,
            // which equals the argument, so the guard does not change the result.
            if (News != default(int))
            {
                // A counter of 0 is never emitted, so a reader rebuilds every missing counter as
                // 0.
                this.News = News;
            }
            // Counters are plain ints with no range check. Negative values are stored and written.
            if (VideoCalls != default(int))
            {
                this.VideoCalls = VideoCalls;
            }
            if (Mails != default(int))
            {
                this.Mails = Mails;
            }
            if (Files != default(int))
            {
                this.Files = Files;
            }
            // GroupInvites, BusinessPageInvites and GroupJoinRequests are separate fields, and
            // nothing here sums them or keeps them in step.
            if (GroupInvites != default(int))
            {
                this.GroupInvites = GroupInvites;
            }
            if (BusinessPageInvites != default(int))
            {
                this.BusinessPageInvites = BusinessPageInvites;
            }
            if (GroupJoinRequests != default(int))
            {
                this.GroupJoinRequests = GroupJoinRequests;
            }
            // Mentions, EventAccess and Tasks each drop out of the output on 0, independently of
            // the others.
            if (Mentions != default(int))
            {
                this.Mentions = Mentions;
            }
            if (EventAccess != default(int))
            {
                this.EventAccess = EventAccess;
            }
            if (Tasks != default(int))
            {
                this.Tasks = Tasks;
            }
            // FriendOffers follows the same zero-is-omitted rule.
            if (FriendOffers != default(int))
            {
                this.FriendOffers = FriendOffers;
            }
            // A stats object whose counters are all zero serializes without any counter fields.
            // Reading it back gives every counter as 0.
            if (Messages != default(int))
            {
                this.Messages = Messages;
            }
        }
        
        /// <summary>
        /// Gets or Sets News
        /// </summary>
        [DataMember(Name="News", EmitDefaultValue=false)]
        public int News { get; set; }

        /// <summary>
        /// Gets or Sets VideoCalls
        /// </summary>
        [DataMember(Name="VideoCalls", EmitDefaultValue=false)]
        public int VideoCalls { get; set; }

        /// <summary>
        /// Gets or Sets Mails
        /// </summary>
        [DataMember(Name="Mails", EmitDefaultValue=false)]
        public int Mails { get; set; }

        /// <summary>
        /// Gets or Sets Files
        /// </summary>
        [DataMember(Name="Files", EmitDefaultValue=false)]
        public int Files { get; set; }

        /// <summary>
        /// Gets or Sets GroupInvites
        /// </summary>
        [DataMember(Name="GroupInvites", EmitDefaultValue=false)]
        public int GroupInvites { get; set; }

        /// <summary>
        /// Gets or Sets BusinessPageInvites
        /// </summary>
        [DataMember(Name="BusinessPageInvites", EmitDefaultValue=false)]
        public int BusinessPageInvites { get; set; }

        /// <summary>
        /// Gets or Sets GroupJoinRequests
        /// </summary>
        [DataMember(Name="GroupJoinRequests", EmitDefaultValue=false)]
        public int GroupJoinRequests { get; set; }

        /// <summary>
        /// Gets or Sets Mentions
        /// </summary>
        [DataMember(Name="Mentions", EmitDefaultValue=false)]
        public int Mentions { get; set; }

        /// <summary>
        /// Gets or Sets EventAccess
        /// </summary>
        [DataMember(Name="EventAccess", EmitDefaultValue=false)]
        public int EventAccess { get; set; }

        /// <summary>
        /// Gets or Sets Tasks
        /// </summary>
        [DataMember(Name="Tasks", EmitDefaultValue=false)]
        public int Tasks { get; set; }

        /// <summary>
        /// Gets or Sets FriendOffers
        /// </summary>
        [DataMember(Name="FriendOffers", EmitDefaultValue=false)]
        public int FriendOffers { get; set; }

        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [DataMember(Name="Messages", EmitDefaultValue=false)]
        public int Messages { get; set; }
    }
}
