using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorNotificationViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationViewModel
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }

        /// <summary>
        /// Gets or Sets Reaction
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ReactionEnum
        {
            [EnumMember(Value = "0")]
            _0 = 0,
            [EnumMember(Value = "1")]
            _1 = 1,
            [EnumMember(Value = "2")]
            _2 = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorNotificationViewModel(int Id = default(int), TypeEnum Type = default(TypeEnum), string TypeStr = default(string), string Text = default(string), DateTime? DateCreated = default(DateTime?), TalvoTorWebModelsCaldeTorUserPublicDataViewModel User = default(TalvoTorWebModelsCaldeTorUserPublicDataViewModel), TalvoTorWebModelsCaldeTorUserPublicDataViewModel RecommendedByUser = default(TalvoTorWebModelsCaldeTorUserPublicDataViewModel), TalvoTorWebModelsCaldeTorGroupViewModel Group = default(TalvoTorWebModelsCaldeTorGroupViewModel), TalvoTorWebModelsCaldeTorNotificationEntityViewModel Entity = default(TalvoTorWebModelsCaldeTorNotificationEntityViewModel), bool Reacted = default(bool), bool MarkReactedAfterRead = default(bool), ReactionEnum Reaction = default(ReactionEnum), string ReactionStr = default(string), List<TalvoTorWebModelsCaldeTorNotificationActionViewModel> Actions = default(List<TalvoTorWebModelsCaldeTorNotificationActionViewModel>))
        {
            this.Id = Id;
            this.Type = Type;
            this.TypeStr = TypeStr;
            this.Text = Text;
            this.DateCreated = DateCreated;
            this.User = User;
            this.RecommendedByUser = RecommendedByUser;
            this.Group = Group;
            this.Entity = Entity;
            this.Reacted = Reacted;
            this.MarkReactedAfterRead = MarkReactedAfterRead;
            this.Reaction = Reaction;
            this.ReactionStr = ReactionStr;
            this.Actions = Actions;
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Gets or Sets Reaction
        /// </summary>
        [DataMember(Name="Reaction", EmitDefaultValue=false)]
        public ReactionEnum Reaction { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets TypeStr
        /// </summary>
        [DataMember(Name="TypeStr", EmitDefaultValue=false)]
        public string TypeStr { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets DateCreated
        /// </summary>
        [DataMember(Name="DateCreated", EmitDefaultValue=false)]
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Gets or Sets User
        /// </summary>
        [DataMember(Name="User", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserPublicDataViewModel User { get; set; }

        /// <summary>
        /// Gets or Sets RecommendedByUser
        /// </summary>
        [DataMember(Name="RecommendedByUser", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserPublicDataViewModel RecommendedByUser { get; set; }

        /// <summary>
        /// Gets or Sets Group
        /// </summary>
        [DataMember(Name="Group", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorGroupViewModel Group { get; set; }

        /// <summary>
        /// Gets or Sets Entity
        /// </summary>
        [DataMember(Name="Entity", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorNotificationEntityViewModel Entity { get; set; }

        /// <summary>
        /// Gets or Sets Reacted
        /// </summary>
        [DataMember(Name="Reacted", EmitDefaultValue=false)]
        public bool Reacted { get; set; }

        /// <summary>
        /// Gets or Sets MarkReactedAfterRead
        /// </summary>
        [DataMember(Name="MarkReactedAfterRead", EmitDefaultValue=false)]
        public bool MarkReactedAfterRead { get; set; }

        /// <summary>
        /// Gets or Sets ReactionStr
        /// </summary>
        [DataMember(Name="ReactionStr", EmitDefaultValue=false)]
        public string ReactionStr { get; set; }

        /// <summary>
        /// Gets or Sets Actions
        /// </summary>
        [DataMember(Name="Actions", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorNotificationActionViewModel> Actions { get; set; }
    }
}
