using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPushAddRegistrationIdModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPushAddRegistrationIdModel
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPushAddRegistrationIdModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPushAddRegistrationIdModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPushAddRegistrationIdModel" /> class.
        /// </summary>
        /// <param name="RegId">RegId.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsPushAddRegistrationIdModel(string RegId = default(string), TypeEnum Type = default(TypeEnum))
        {

            // RegId is assigned only when non-null. Since the property is null otherwise, passing
            // null gives the same result as not passing it, and the member is omitted when
            // serialized.
            if (RegId != null)
                this.RegId = RegId;
            // TypeEnum has no member for 0, so an omitted Type leaves the property at the unnamed
            // value 0. That value is not emitted because EmitDefaultValue is false.
            if (Type != default(TypeEnum))
                this.Type = Type;
        }
        /// <summary>
        /// Gets or Sets RegId
        /// </summary>
        [DataMember(Name="RegId", EmitDefaultValue=false)]
        public string RegId { get; set; }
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
            NUMBER_10 = 10
        }

    }
}
