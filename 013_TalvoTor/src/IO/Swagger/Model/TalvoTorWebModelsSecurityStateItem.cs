using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// One entry of the security checklist. Type and Level are written as their EnumMember strings,
    /// so Type 100 becomes "100".
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSecurityStateItem {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Value "1" for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum Value "2" for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum Value "3" for 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum Value "4" for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum Value "5" for 5
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5,
            /// <summary>
            /// Enum Value "6" for 6
            /// </summary>
            [EnumMember(Value = "6")]
            NUMBER_6 = 6,
            /// <summary>
            /// Enum Value "7" for 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            /// <summary>
            /// Enum Value "8" for 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum Value "9" for 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            /// <summary>
            /// Enum Value "100" for 100
            /// </summary>
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            /// <summary>
            /// Enum Value "101" for 101
            /// </summary>
            [EnumMember(Value = "101")]
            NUMBER_101 = 101
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Gets or Sets Level
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum LevelEnum
        {
            /// <summary>
            /// Enum Value "0" for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum Value "1" for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum Value "2" for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2
        }

        /// <summary>
        /// Gets or Sets Level
        /// </summary>
        [DataMember(Name="Level", EmitDefaultValue=false)]
        public LevelEnum Level { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSecurityStateItem" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSecurityStateItem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSecurityStateItem" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Level">Level.</param>
        /// <param name="Label">Label.</param>
        /// <param name="IsOk">IsOk.</param>
        /// <param name="Description">Description.</param>
        /// <param name="DetailsLink">DetailsLink.</param>
        /// <param name="HowToFix">HowToFix.</param>
        /// <param name="FixLink">FixLink.</param>
        public TalvoTorWebModelsSecurityStateItem(TypeEnum Type = default(TypeEnum), LevelEnum Level = default(LevelEnum), string Label = default(string), bool IsOk = default(bool), string Description = default(string), string DetailsLink = default(string), string HowToFix = default(string), string FixLink = default(string)) {
            // TypeEnum has no member equal to 0, so a missing Type reads back as 0, which is not a
            // named value.
            if(Type != default(TypeEnum))
            {
                this.Type = Type;
            }
            // Level NUMBER_0 is the default, so it is never assigned here and never emitted.
            if(Level != default(LevelEnum))
            {
                this.Level = Level;
            }
            // An IsOk of false is not written out, so an item that is not OK carries no IsOk field
            // at all.
            if(IsOk != default(bool))
            {
                this.IsOk = IsOk;
            }
            // The text and link fields are copied as given, with null ones left out of the output.
            this.Label = Label;
            this.Description = Description;
            this.DetailsLink = DetailsLink;
            this.HowToFix = HowToFix;
            this.FixLink = FixLink;
        }
        
        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }
        /// <summary>
        /// Gets or Sets IsOk
        /// </summary>
        [DataMember(Name="IsOk", EmitDefaultValue=false)]
        public bool IsOk { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets DetailsLink
        /// </summary>
        [DataMember(Name="DetailsLink", EmitDefaultValue=false)]
        public string DetailsLink { get; set; }
        /// <summary>
        /// Gets or Sets HowToFix
        /// </summary>
        [DataMember(Name="HowToFix", EmitDefaultValue=false)]
        public string HowToFix { get; set; }
        /// <summary>
        /// Gets or Sets FixLink
        /// </summary>
        [DataMember(Name="FixLink", EmitDefaultValue=false)]
        public string FixLink { get; set; }
    }
}
