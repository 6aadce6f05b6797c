using System;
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
    /// TalvoTorWebModelsCaldeTorDiscussDataViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussDataViewModel
    {
        /// <summary>
        /// Gets or Sets Behalf
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum BehalfEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }
        /// <summary>
        /// Gets or Sets Behalf
        /// </summary>
        [DataMember(Name="Behalf", EmitDefaultValue=false)]
        public BehalfEnum Behalf { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for value: 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_5 for value: 5
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5,
            /// <summary>
            /// Enum NUMBER_6 for value: 6
            /// </summary>
            [EnumMember(Value = "6")]
            NUMBER_6 = 6,
            /// <summary>
            /// Enum NUMBER_7 for value: 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            /// <summary>
            /// Enum NUMBER_8 for value: 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_9 for value: 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            /// <summary>
            /// Enum NUMBER_10 for value: 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum NUMBER_11 for value: 11
            /// </summary>
            [EnumMember(Value = "11")]
            NUMBER_11 = 11,
            /// <summary>
            /// Enum NUMBER_12 for value: 12
            /// </summary>
            [EnumMember(Value = "12")]
            NUMBER_12 = 12,
            /// <summary>
            /// Enum NUMBER_13 for value: 13
            /// </summary>
            [EnumMember(Value = "13")]
            NUMBER_13 = 13,
            /// <summary>
            /// Enum NUMBER_14 for value: 14
            /// </summary>
            [EnumMember(Value = "14")]
            NUMBER_14 = 14,
            /// <summary>
            /// Enum NUMBER_15 for value: 15
            /// </summary>
            [EnumMember(Value = "15")]
            NUMBER_15 = 15,
            /// <summary>
            /// Enum NUMBER_16 for value: 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            /// <summary>
            /// Enum NUMBER_17 for value: 17
            /// </summary>
            [EnumMember(Value = "17")]
            NUMBER_17 = 17,
            /// <summary>
            /// Enum NUMBER_18 for value: 18
            /// </summary>
            [EnumMember(Value = "18")]
            NUMBER_18 = 18,
            /// <summary>
            /// Enum NUMBER_19 for value: 19
            /// </summary>
            [EnumMember(Value = "19")]
            NUMBER_19 = 19,
            /// <summary>
            /// Enum NUMBER_20 for value: 20
            /// </summary>
            [EnumMember(Value = "20")]
            NUMBER_20 = 20,
            /// <summary>
            /// Enum NUMBER_21 for value: 21
            /// </summary>
            [EnumMember(Value = "21")]
            NUMBER_21 = 21,
            /// <summary>
            /// Enum NUMBER_22 for value: 22
            /// </summary>
            [EnumMember(Value = "22")]
            NUMBER_22 = 22,
            /// <summary>
            /// Enum NUMBER_23 for value: 23
            /// </summary>
            [EnumMember(Value = "23")]
            NUMBER_23 = 23,
            /// <summary>
            /// Enum NUMBER_24 for value: 24
            /// </summary>
            [EnumMember(Value = "24")]
            NUMBER_24 = 24
        }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Gets or Sets CommentType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CommentTypeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }
        /// <summary>
        /// Gets or Sets CommentType
        /// </summary>
        [DataMember(Name="CommentType", EmitDefaultValue=false)]
        public CommentTypeEnum CommentType { get; set; }
        /// <summary>
        /// Gets or Sets EditorMode
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EditorModeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// The HTML (Markdown) editor's text; read from "1" as NUMBER_1 (no EnumMember: the names must stay distinct)
            /// </summary>
            Html = NUMBER_1
        }
        /// <summary>
        /// Gets or Sets EditorMode
        /// </summary>
        [DataMember(Name="EditorMode", EmitDefaultValue=false)]
        public EditorModeEnum EditorMode { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussDataViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussDataViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussDataViewModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Depth">Depth.</param>
        /// <param name="ParentId">ParentId.</param>
        /// <param name="EventId">EventId.</param>
        /// <param name="ViewersCount">ViewersCount.</param>
        /// <param name="Message">Message.</param>
        /// <param name="DateCreated">DateCreated.</param>
        /// <param name="Deleted">Deleted.</param>
        /// <param name="Edited">Edited.</param>
        /// <param name="Pinned">Pinned.</param>
        /// <param name="IsNew">IsNew.</param>
        /// <param name="Seen">Seen.</param>
        /// <param name="Author">Author.</param>
        /// <param name="Share">Share.</param>
        /// <param name="Attachments">Attachments.</param>
        /// <param name="Reactions">Reactions.</param>
        /// <param name="Behalf">Behalf.</param>
        /// <param name="Type">Type.</param>
        /// <param name="CommentType">CommentType.</param>
        /// <param name="AuthorBanned">AuthorBanned.</param>
        /// <param name="EditorMode">EditorMode.</param>
        /// <param name="CanReact">CanReact.</param>
        /// <param name="Number">Number.</param>
        public TalvoTorWebModelsCaldeTorDiscussDataViewModel(int Id = default(int), int Depth = default(int), int? ParentId = default(int?), int EventId = default(int), int ViewersCount = default(int), string Message = null, DateTime? DateCreated = default(DateTime?), int? Deleted = default(int?), bool Edited = default(bool), bool Pinned = default(bool), bool IsNew = default(bool), bool Seen = default(bool), TalvoTorWebModelsCaldeTorUserPublicDataViewModel Author = null, TalvoTorWebModelsCaldeTorShareViewModel Share = null, List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments = null, TalvoTorWebModelsCaldeTorReactionViewModel Reactions = null, BehalfEnum Behalf = default(BehalfEnum), TypeEnum Type = default(TypeEnum), CommentTypeEnum CommentType = default(CommentTypeEnum), bool AuthorBanned = default(bool), EditorModeEnum EditorMode = default(EditorModeEnum), bool CanReact = default(bool), int Number = default(int))
        {
            // Each value-type guard below skips the type's default, which the property already
            // holds, so the result is the same as assigning directly. On serialization,
            // EmitDefaultValue=false then drops every zero, false or first enum member, so these
            // read the same as absent fields.
            if(Id != default(int))
            {
                this.Id = Id;
            }
            if(Depth != default(int))
            {
                this.Depth = Depth;
            }
            if(EventId != default(int))
            {
                this.EventId = EventId;
            }
            if(ViewersCount != default(int))
            {
                this.ViewersCount = ViewersCount;
            }
            // Flags such as Edited, Pinned, IsNew and Seen only appear in the JSON when true. A
            // receiver must take a missing flag as false.
            if(Edited != default(bool))
            {
                this.Edited = Edited;
            }
            if(Pinned != default(bool))
            {
                this.Pinned = Pinned;
            }
            if(IsNew != default(bool))
            {
                this.IsNew = IsNew;
            }
            if(Seen != default(bool))
            {
                this.Seen = Seen;
            }
            // Behalf NUMBER_0 and CommentType NUMBER_0 are defaults, so they are never emitted.
            if(Behalf != default(BehalfEnum))
            {
                this.Behalf = Behalf;
            }
            // TypeEnum has no member for 0, yet default(TypeEnum) is 0. An unset Type keeps the
            // value 0, which matches no named member and is not emitted because it is the default.
            if(Type != default(TypeEnum))
            {
                this.Type = Type;
            }
            if(CommentType != default(CommentTypeEnum))
            {
                this.CommentType = CommentType;
            }
            if(AuthorBanned != default(bool))
            {
                this.AuthorBanned = AuthorBanned;
            }
            // EditorMode NUMBER_0 is likewise left out of the JSON.
            if(EditorMode != default(EditorModeEnum))
            {
                this.EditorMode = EditorMode;
            }
            if(CanReact != default(bool))
            {
                this.CanReact = CanReact;
            }
            // A Number of zero is dropped the same way as Id, Depth, EventId and ViewersCount.
            if(Number != default(int))
            {
                this.Number = Number;
            }
            // These nullable and reference values are assigned directly. Null drops each field
            // from the output, but a ParentId or Deleted of 0 is still written, because only null
            // is their default.
            this.ParentId = ParentId;
            this.Message = Message;
            // A null DateCreated is omitted from the output. Otherwise it is serialized using the
            // serializer's own date settings.
            this.DateCreated = DateCreated;
            this.Deleted = Deleted;
            this.Author = Author;
            this.Share = Share;
            // The Attachments list and the nested models are stored by reference, not copied.
            this.Attachments = Attachments;
            this.Reactions = Reactions;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Depth
        /// </summary>
        [DataMember(Name="Depth", EmitDefaultValue=false)]
        public int Depth { get; set; }

        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="ParentId", EmitDefaultValue=false)]
        public int? ParentId { get; set; }

        /// <summary>
        /// Gets or Sets EventId
        /// </summary>
        [DataMember(Name="EventId", EmitDefaultValue=false)]
        public int EventId { get; set; }

        /// <summary>
        /// Gets or Sets ViewersCount
        /// </summary>
        [DataMember(Name="ViewersCount", EmitDefaultValue=false)]
        public int ViewersCount { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// Gets or Sets DateCreated
        /// </summary>
        [DataMember(Name="DateCreated", EmitDefaultValue=false)]
        public DateTime? DateCreated { get; set; }

        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public int? Deleted { get; set; }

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
        /// Gets or Sets IsNew
        /// </summary>
        [DataMember(Name="IsNew", EmitDefaultValue=false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or Sets Seen
        /// </summary>
        [DataMember(Name="Seen", EmitDefaultValue=false)]
        public bool Seen { get; set; }

        /// <summary>
        /// Gets or Sets Author
        /// </summary>
        [DataMember(Name="Author", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserPublicDataViewModel Author { get; set; }

        /// <summary>
        /// Gets or Sets Share
        /// </summary>
        [DataMember(Name="Share", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorShareViewModel Share { get; set; }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="Attachments", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets Reactions
        /// </summary>
        [DataMember(Name="Reactions", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorReactionViewModel Reactions { get; set; }

        /// <summary>
        /// Gets or Sets AuthorBanned
        /// </summary>
        [DataMember(Name="AuthorBanned", EmitDefaultValue=false)]
        public bool AuthorBanned { get; set; }

        /// <summary>
        /// Gets or Sets CanReact
        /// </summary>
        [DataMember(Name="CanReact", EmitDefaultValue=false)]
        public bool CanReact { get; set; }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public int Number { get; set; }
    }
}
