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
    /// TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel
    {
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            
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
            NUMBER_3 = 3,
            
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            
            /// <summary>
            /// Enum NUMBER_5 for 5
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5,
            
            /// <summary>
            /// Enum NUMBER_6 for 6
            /// </summary>
            [EnumMember(Value = "6")]
            NUMBER_6 = 6,
            
            /// <summary>
            /// Enum NUMBER_7 for 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            
            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            
            /// <summary>
            /// Enum NUMBER_9 for 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            
            /// <summary>
            /// Enum NUMBER_10 for 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            
            /// <summary>
            /// Enum NUMBER_11 for 11
            /// </summary>
            [EnumMember(Value = "11")]
            NUMBER_11 = 11,
            
            /// <summary>
            /// Enum NUMBER_12 for 12
            /// </summary>
            [EnumMember(Value = "12")]
            NUMBER_12 = 12,
            
            /// <summary>
            /// Enum NUMBER_13 for 13
            /// </summary>
            [EnumMember(Value = "13")]
            NUMBER_13 = 13,
            
            /// <summary>
            /// Enum NUMBER_14 for 14
            /// </summary>
            [EnumMember(Value = "14")]
            NUMBER_14 = 14,
            
            /// <summary>
            /// Enum NUMBER_15 for 15
            /// </summary>
            [EnumMember(Value = "15")]
            NUMBER_15 = 15,
            
            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            
            /// <summary>
            /// Enum NUMBER_17 for 17
            /// </summary>
            [EnumMember(Value = "17")]
            NUMBER_17 = 17,
            
            /// <summary>
            /// Enum NUMBER_18 for 18
            /// </summary>
            [EnumMember(Value = "18")]
            NUMBER_18 = 18        }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Attachments">Attachments.</param>
        /// <param name="Icons">Icons.</param>
        /// <param name="Members">Members.</param>

        public TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel(TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum Type = default(TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum), List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments = default(List<TalvoTorWebModelsCaldeTorAttachmentViewModel>), List<TalvoTorWebModelsCaldeTorIconViewModel> Icons = default(List<TalvoTorWebModelsCaldeTorIconViewModel>), TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel Members = default(TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel))
        {

            // TypeEnum has no member for 0, yet default(TypeEnum) is still 0. Because of this
            // check a default Type is never assigned, and a Type left unset stays 0, which is none
            // of the defined members.
            if (Type != default(TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel.TypeEnum))
                this.Type = Type;
            // Attachments, Icons and Members are stored even when null and are omitted from the
            // output when null.
            this.Attachments = Attachments;
            this.Icons = Icons;
            this.Members = Members;
        }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="Attachments", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets Icons
        /// </summary>
        [DataMember(Name="Icons", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorIconViewModel> Icons { get; set; }

        /// <summary>
        /// Gets or Sets Members
        /// </summary>
        [DataMember(Name="Members", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel Members { get; set; }

    }
}
