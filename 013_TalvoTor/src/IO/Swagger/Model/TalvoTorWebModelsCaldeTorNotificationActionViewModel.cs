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
    /// TalvoTorWebModelsCaldeTorNotificationActionViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationActionViewModel
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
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
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationActionViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationActionViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationActionViewModel" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="TypeStr">TypeStr.</param>
        public TalvoTorWebModelsCaldeTorNotificationActionViewModel(TypeEnum Type = TypeEnum.NUMBER_0, string TypeStr = default(string))
        {
            // TypeEnum NUMBER_0 is the default and is never emitted. Values 1 to 3 are written as
            // the strings "1" to "3".
            if (Type != default(TypeEnum))
            {
                this.Type = Type;
            }
            // TypeStr is set independently of Type. Nothing keeps the two consistent with each
            // other.
            this.TypeStr = TypeStr;
        }
        
        /// <summary>
        /// Gets or Sets TypeStr
        /// </summary>
        [DataMember(Name="TypeStr", EmitDefaultValue=false)]
        public string TypeStr { get; set; }
    }
}
