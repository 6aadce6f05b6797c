using System;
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
    /// TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel
    {
        /// <summary>
        /// Gets or Sets Reaction
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ReactionEnum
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
            NUMBER_5 = 5        }

        /// <summary>
        /// Gets or Sets Reaction
        /// </summary>
        [DataMember(Name="reaction", EmitDefaultValue=false)]
        public ReactionEnum? Reaction { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel" /> class.
        /// </summary>
        /// <param name="Reaction">Reaction.</param>
        public TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel(ReactionEnum? Reaction = ReactionEnum.NUMBER_0)
        {
            // Reaction is nullable and is assigned without a default check, unlike the
            // non-nullable enums in the other models. An explicit NUMBER_0 is therefore kept and
            // written as "0", and only null is omitted. Calling the constructor with no argument
            // gives NUMBER_0, not null. The member name "reaction" is lower-case, unlike most
            // other models here.
            this.Reaction = Reaction;
        }
    }
}
