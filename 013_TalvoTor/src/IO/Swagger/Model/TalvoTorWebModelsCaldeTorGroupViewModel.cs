using System;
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
    /// TalvoTorWebModelsCaldeTorGroupViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGroupViewModel
    {
        /// <summary>
        /// Gets or Sets ShowOption
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ShowOptionEnum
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
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Hidden from the groups panel; read from "2" as NUMBER_2 (no EnumMember: the names must stay distinct)
            /// </summary>
            Invisible = NUMBER_2        }

        /// <summary>
        /// Gets or Sets ShowOption
        /// </summary>
        [DataMember(Name="ShowOption", EmitDefaultValue=false)]
        public ShowOptionEnum ShowOption { get; set; }
        /// <summary>
        /// Gets or Sets GroupType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum GroupTypeEnum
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
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2        }

        /// <summary>
        /// Gets or Sets GroupType
        /// </summary>
        [DataMember(Name="GroupType", EmitDefaultValue=false)]
        public GroupTypeEnum GroupType { get; set; }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StateEnum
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
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public StateEnum State { get; set; }
        /// <summary>
        /// Gets or Sets Visibility
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum VisibilityEnum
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
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3        }

        /// <summary>
        /// Gets or Sets Visibility
        /// </summary>
        [DataMember(Name="Visibility", EmitDefaultValue=false)]
        public VisibilityEnum Visibility { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGroupViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupViewModel" /> class.
        /// </summary>
        /// <param name="Icons">Icons.</param>
        /// <param name="ShowOption">ShowOption.</param>
        /// <param name="GroupType">GroupType.</param>
        /// <param name="State">State.</param>
        /// <param name="DescFull">DescFull.</param>
        /// <param name="DescShort">DescShort.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Uid">Uid.</param>
        /// <param name="NewEvents">NewEvents.</param>
        /// <param name="NewDiscussions">NewDiscussions.</param>
        /// <param name="Visibility">Visibility.</param>
        /// <param name="Created">Created.</param>
        public TalvoTorWebModelsCaldeTorGroupViewModel(List<TalvoTorWebModelsCaldeTorIconViewModel> Icons = default(List<TalvoTorWebModelsCaldeTorIconViewModel>), ShowOptionEnum ShowOption = ShowOptionEnum.NUMBER_0, GroupTypeEnum GroupType = GroupTypeEnum.NUMBER_0, StateEnum State = StateEnum.NUMBER_0, string DescFull = default(string), string DescShort = default(string), string Name = default(string), string Uid = default(string), int NewEvents = default(int), int NewDiscussions = default(int), VisibilityEnum Visibility = VisibilityEnum.NUMBER_0, DateTime Created = default(DateTime))
        {
            // For each enum here the guard leaves the property at NUMBER_0 when it is skipped,
            // which is the same value as the argument. NUMBER_0 is never emitted.
            if (ShowOption != default(ShowOptionEnum))
            {
                // A ShowOption other than NUMBER_0 is written as its EnumMember string, for
                // example NUMBER_2 as "2".
                this.ShowOption = ShowOption;
            }
            // GroupType NUMBER_0 is left out of the output, and a reader that finds it missing
            // falls back to NUMBER_0.
            if (GroupType != default(GroupTypeEnum))
            {
                this.GroupType = GroupType;
            }
            // State NUMBER_0 is omitted like the other enums; NUMBER_1 and NUMBER_2 are written as
            // "1" and "2".
            if (State != default(StateEnum))
            {
                this.State = State;
            }
            // NewEvents and NewDiscussions of 0 are omitted and read back as 0. Negative values
            // pass through unchanged.
            if (NewEvents != default(int))
            {
                this.NewEvents = NewEvents;
            }
            if (NewDiscussions != default(int))
            {
                this.NewDiscussions = NewDiscussions;
            }
            // Visibility has four members, 0 to 3, and only NUMBER_0 is dropped from the output.
            if (Visibility != default(VisibilityEnum))
            {
                this.Visibility = Visibility;
            }
            // Created is a non-nullable DateTime. Its default, DateTime.MinValue, is never
            // emitted, so a group with no Created reads back as MinValue rather than null.
            if (Created != default(DateTime))
            {
                this.Created = Created;
            }
            // Icons is stored by reference. Null strings and a null list are omitted, while empty
            // strings and an empty list are written.
            this.Icons = Icons;
            this.DescFull = DescFull;
            this.DescShort = DescShort;
            this.Name = Name;
            this.Uid = Uid;
        }
        
        /// <summary>
        /// Gets or Sets Icons
        /// </summary>
        [DataMember(Name="Icons", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorIconViewModel> Icons { get; set; }

        /// <summary>
        /// Gets or Sets DescFull
        /// </summary>
        [DataMember(Name="DescFull", EmitDefaultValue=false)]
        public string DescFull { get; set; }

        /// <summary>
        /// Gets or Sets DescShort
        /// </summary>
        [DataMember(Name="DescShort", EmitDefaultValue=false)]
        public string DescShort { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Uid
        /// </summary>
        [DataMember(Name="Uid", EmitDefaultValue=false)]
        public string Uid { get; set; }

        /// <summary>
        /// Gets or Sets NewEvents
        /// </summary>
        [DataMember(Name="NewEvents", EmitDefaultValue=false)]
        public int NewEvents { get; set; }

        /// <summary>
        /// Gets or Sets NewDiscussions
        /// </summary>
        [DataMember(Name="NewDiscussions", EmitDefaultValue=false)]
        public int NewDiscussions { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime Created { get; set; }
    }
}
