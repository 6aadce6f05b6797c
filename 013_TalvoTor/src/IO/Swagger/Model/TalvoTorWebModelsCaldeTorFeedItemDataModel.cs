using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsCaldeTorFeedItemDataModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFeedItemDataModel
    {
        /// <summary>
        /// Defines EditorMode
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EditorModeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// The HTML (Markdown) editor's text; read from "1" as NUMBER_1 (no EnumMember: the names must stay distinct)
            /// </summary>
            Html = NUMBER_1        }
        /// <summary>
        /// Gets or Sets EditorMode
        /// </summary>
        [DataMember(Name="EditorMode", EmitDefaultValue=false)]
        public EditorModeEnum EditorMode { get; set; }
        /// <summary>
        /// Defines Behalf
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum BehalfEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1        }
        /// <summary>
        /// Gets or Sets Behalf
        /// </summary>
        [DataMember(Name="Behalf", EmitDefaultValue=false)]
        public BehalfEnum Behalf { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemDataModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFeedItemDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemDataModel" /> class.
        /// </summary>
        /// <param name="Grouped">Grouped.</param>
        /// <param name="Events">Events.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Message">Message.</param>
        /// <param name="EditorMode">EditorMode (default to EditorModeEnum.NUMBER_0).</param>
        /// <param name="Desc">Desc.</param>
        /// <param name="Link">Link.</param>
        /// <param name="Generator">Generator.</param>
        /// <param name="DateCreated">DateCreated.</param>
        /// <param name="Edited">Edited.</param>
        /// <param name="Pinned">Pinned.</param>
        /// <param name="DiscussionClosed">DiscussionClosed.</param>
        /// <param name="Author">Author.</param>
        /// <param name="Share">Share.</param>
        /// <param name="Group">Group.</param>
        /// <param name="Geo">Geo.</param>
        /// <param name="Attachments">Attachments.</param>
        /// <param name="Behalf">Behalf (default to BehalfEnum.NUMBER_0).</param>
        /// <param name="EventType">EventType.</param>
        /// <param name="CanReact">CanReact.</param>
        /// <param name="HasPinnedDiscuss">HasPinnedDiscuss.</param>
        /// <param name="ServiceName">ServiceName.</param>
        /// <param name="ServiceUrl">ServiceUrl.</param>
        /// <param name="Icons">Icons.</param>
        /// <param name="Repost">Repost.</param>
        /// <param name="Stats">Stats.</param>

        public TalvoTorWebModelsCaldeTorFeedItemDataModel(TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel Grouped = default(TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel), List<TalvoTorWebModelsCaldeTorEventViewModel> Events = default(List<TalvoTorWebModelsCaldeTorEventViewModel>), int Id = 0, string Message = default(string), TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum EditorMode = TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum.NUMBER_0, string Desc = default(string), string Link = default(string), TalvoTorWebModelsCaldeTorEventGeneratorViewModel Generator = default(TalvoTorWebModelsCaldeTorEventGeneratorViewModel), DateTime DateCreated = default(DateTime), bool Edited = false, bool Pinned = false, bool DiscussionClosed = false, TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel Author = default(TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel), TalvoTorWebModelsCaldeTorShareViewModel Share = default(TalvoTorWebModelsCaldeTorShareViewModel), TalvoTorWebModelsCaldeTorGroupViewModel Group = default(TalvoTorWebModelsCaldeTorGroupViewModel), TalvoTorWebModelsCaldeTorGeoViewModel Geo = default(TalvoTorWebModelsCaldeTorGeoViewModel), List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments = default(List<TalvoTorWebModelsCaldeTorAttachmentViewModel>), TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum Behalf = TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum.NUMBER_0, int EventType = 0, bool CanReact = false, bool HasPinnedDiscuss = false, string ServiceName = default(string), string ServiceUrl = default(string), List<TalvoTorWebModelsCaldeTorIconViewModel> Icons = default(List<TalvoTorWebModelsCaldeTorIconViewModel>), TalvoTorWebModelsCaldeTorRepostViewModel Repost = default(TalvoTorWebModelsCaldeTorRepostViewModel), TalvoTorWebModelsCaldeTorEventStatsViewModel Stats = default(TalvoTorWebModelsCaldeTorEventStatsViewModel))
        {

            // This model repeats every field of the event view model and adds Grouped and Events,
            // so one feed item can hold either a single event's fields or a group of events. Each
            // value-type parameter is assigned only when it differs from its default.
            if (Id != 0)
                this.Id = Id;
            // This EditorModeEnum is nested in this class and is a separate type from the one in
            // the event view model, even though its values match; converting between the two needs
            // an explicit cast on the underlying value.
            if (EditorMode != TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum.NUMBER_0)
                this.EditorMode = EditorMode;
            // A DateCreated of DateTime.MinValue is treated as unset and is not serialized.
            if (DateCreated != default(DateTime))
                this.DateCreated = DateCreated;
            // These flags are set only when true; false matches the property default and is
            // omitted from the output.
            if (Edited != false)
                this.Edited = Edited;
            if (Pinned != false)
                this.Pinned = Pinned;
            if (DiscussionClosed != false)
                this.DiscussionClosed = DiscussionClosed;
            // BehalfEnum is also nested in this class, separate from the event view model's own
            // enum, and NUMBER_0 is omitted from the output.
            if (Behalf != TalvoTorWebModelsCaldeTorFeedItemDataModel.BehalfEnum.NUMBER_0)
                this.Behalf = Behalf;
            // EventType 0 is never emitted, so a missing field reads back as 0.
            if (EventType != 0)
                this.EventType = EventType;
            if (CanReact != false)
                this.CanReact = CanReact;
            if (HasPinnedDiscuss != false)
                this.HasPinnedDiscuss = HasPinnedDiscuss;
            // Grouped and Events are stored even when null; a null value drops out of the
            // serialized output.
            this.Grouped = Grouped;
            this.Events = Events;
            // Strings and child models are assigned as given, with no copying and no null checks.
            this.Message = Message;
            this.Desc = Desc;
            this.Link = Link;
            this.Generator = Generator;
            this.Author = Author;
            this.Share = Share;
            this.Group = Group;
            this.Geo = Geo;
            // List arguments keep the caller's instances, so changes the caller makes later show
            // through this object.
            this.Attachments = Attachments;
            this.ServiceName = ServiceName;
            this.ServiceUrl = ServiceUrl;
            this.Icons = Icons;
            this.Repost = Repost;
            this.Stats = Stats;
        }

        /// <summary>
        /// Gets or Sets Grouped
        /// </summary>
        [DataMember(Name="Grouped", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel Grouped { get; set; }

        /// <summary>
        /// Gets or Sets Events
        /// </summary>
        [DataMember(Name="Events", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorEventViewModel> Events { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [DataMember(Name="Desc", EmitDefaultValue=false)]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="Link", EmitDefaultValue=false)]
        public string Link { get; set; }

        /// <summary>
        /// Gets or Sets Generator
        /// </summary>
        [DataMember(Name="Generator", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorEventGeneratorViewModel Generator { get; set; }

        /// <summary>
        /// Gets or Sets DateCreated
        /// </summary>
        [DataMember(Name="DateCreated", EmitDefaultValue=false)]
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Gets or Sets Edited
        /// </summary>
        [DataMember(Name="Edited", EmitDefaultValue=false)]
        public bool Edited { get; set; }

        /// <summary>
        /// Gets or Sets Pinned
        /// </summary>
        [DataMember(Name="Pinned", EmitDefaultValue=false)]
        public bool Pinned { get; set; }

        /// <summary>
        /// Gets or Sets DiscussionClosed
        /// </summary>
        [DataMember(Name="DiscussionClosed", EmitDefaultValue=false)]
        public bool DiscussionClosed { get; set; }

        /// <summary>
        /// Gets or Sets Author
        /// </summary>
        [DataMember(Name="Author", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel Author { get; set; }

        /// <summary>
        /// Gets or Sets Share
        /// </summary>
        [DataMember(Name="Share", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorShareViewModel Share { get; set; }

        /// <summary>
        /// Gets or Sets Group
        /// </summary>
        [DataMember(Name="Group", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorGroupViewModel Group { get; set; }

        /// <summary>
        /// Gets or Sets Geo
        /// </summary>
        [DataMember(Name="Geo", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorGeoViewModel Geo { get; set; }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="Attachments", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets EventType
        /// </summary>
        [DataMember(Name="EventType", EmitDefaultValue=false)]
        public int EventType { get; set; }

        /// <summary>
        /// Gets or Sets CanReact
        /// </summary>
        [DataMember(Name="CanReact", EmitDefaultValue=false)]
        public bool CanReact { get; set; }

        /// <summary>
        /// Gets or Sets HasPinnedDiscuss
        /// </summary>
        [DataMember(Name="HasPinnedDiscuss", EmitDefaultValue=false)]
        public bool HasPinnedDiscuss { get; set; }

        /// <summary>
        /// Gets or Sets ServiceName
        /// </summary>
        [DataMember(Name="ServiceName", EmitDefaultValue=false)]
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or Sets ServiceUrl
        /// </summary>
        [DataMember(Name="ServiceUrl", EmitDefaultValue=false)]
        public string ServiceUrl { get; set; }

        /// <summary>
        /// Gets or Sets Icons
        /// </summary>
        [DataMember(Name="Icons", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorIconViewModel> Icons { get; set; }

        /// <summary>
        /// Gets or Sets Repost
        /// </summary>
        [DataMember(Name="Repost", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorRepostViewModel Repost { get; set; }

        /// <summary>
        /// Gets or Sets Stats
        /// </summary>
        [DataMember(Name="Stats", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorEventStatsViewModel Stats { get; set; }

    }
}
