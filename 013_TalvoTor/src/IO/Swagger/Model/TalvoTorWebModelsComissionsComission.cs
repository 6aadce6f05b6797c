using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsComissionsComission
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsComissionsComission
    { 
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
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
            /// Enum NUMBER_75 for value: 75
            /// </summary>
            [EnumMember(Value = "75")]
            NUMBER_75 = 75,
            
            /// <summary>
            /// Enum NUMBER_76 for value: 76
            /// </summary>
            [EnumMember(Value = "76")]
            NUMBER_76 = 76,
            
            /// <summary>
            /// Enum NUMBER_77 for value: 77
            /// </summary>
            [EnumMember(Value = "77")]
            NUMBER_77 = 77,
            
            /// <summary>
            /// Enum NUMBER_78 for value: 78
            /// </summary>
            [EnumMember(Value = "78")]
            NUMBER_78 = 78,
            
            /// <summary>
            /// Enum NUMBER_79 for value: 79
            /// </summary>
            [EnumMember(Value = "79")]
            NUMBER_79 = 79,
            
            /// <summary>
            /// Enum NUMBER_80 for value: 80
            /// </summary>
            [EnumMember(Value = "80")]
            NUMBER_80 = 80,
            
            /// <summary>
            /// Enum NUMBER_93 for value: 93
            /// </summary>
            [EnumMember(Value = "93")]
            NUMBER_93 = 93,
            
            /// <summary>
            /// Enum NUMBER_94 for value: 94
            /// </summary>
            [EnumMember(Value = "94")]
            NUMBER_94 = 94,
            
            /// <summary>
            /// Enum NUMBER_95 for value: 95
            /// </summary>
            [EnumMember(Value = "95")]
            NUMBER_95 = 95,
            
            /// <summary>
            /// Enum NUMBER_97 for value: 97
            /// </summary>
            [EnumMember(Value = "97")]
            NUMBER_97 = 97,
            
            /// <summary>
            /// Enum NUMBER_98 for value: 98
            /// </summary>
            [EnumMember(Value = "98")]
            NUMBER_98 = 98,
            
            /// <summary>
            /// Enum NUMBER_99 for value: 99
            /// </summary>
            [EnumMember(Value = "99")]
            NUMBER_99 = 99,
            
            /// <summary>
            /// Enum NUMBER_101 for value: 101
            /// </summary>
            [EnumMember(Value = "101")]
            NUMBER_101 = 101,
            
            /// <summary>
            /// Enum NUMBER_102 for value: 102
            /// </summary>
            [EnumMember(Value = "102")]
            NUMBER_102 = 102
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsComissionsComission" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsComissionsComission() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsComissionsComission" /> class.
        /// </summary>
        /// <param name="Percent">Percent.</param>
        /// <param name="Min">Min.</param>
        /// <param name="Max">Max.</param>
        /// <param name="Prefix">Prefix.</param>
        public TalvoTorWebModelsComissionsComission(decimal Percent = default(decimal), decimal Min = default(decimal), decimal Max = default(decimal), TypeEnum Type = TypeEnum.NUMBER_0, string Prefix = default(string))
        {
            // Percent, Min and Max are stored as given, so a caller who leaves them out gets zero.
            // Their DataMember has EmitDefaultValue=false, so a zero here is left out of the JSON,
            // and the reader sees the field as absent rather than as 0.
            if (Percent != null)
                this.Percent = Percent;
            // A Min of zero is never written to JSON. Code that reads this model back cannot tell
            // an explicit 0 from a missing Min.
            if (Min != null)
                this.Min = Min;
            // Max follows the same rule: 0 is dropped when serialised. Omitting Max is therefore
            // indistinguishable from sending Max = 0.
            if (Max != null)
                this.Max = Max;
            // The constructor defaults Type to NUMBER_0, which is the enum's zero value. That
            // value is the default, so it is omitted from JSON; any other member is written as its
            // EnumMember string, for example NUMBER_75 becomes "75".
            if (Type != null)
                this.Type = Type;
            // Prefix is assigned even when null. A null Prefix is skipped on output because of
            // EmitDefaultValue=false.
            this.Prefix = Prefix;
        }

        /// <summary>
        /// Gets or Sets Percent
        /// </summary>
        [DataMember(Name="Percent", EmitDefaultValue=false)]
        public decimal Percent { get; set; }

        /// <summary>
        /// Gets or Sets Min
        /// </summary>
        [DataMember(Name="Min", EmitDefaultValue=false)]
        public decimal Min { get; set; }

        /// <summary>
        /// Gets or Sets Max
        /// </summary>
        [DataMember(Name="Max", EmitDefaultValue=false)]
        public decimal Max { get; set; }

        /// <summary>
        /// Gets or Sets Prefix
        /// </summary>
        [DataMember(Name="Prefix", EmitDefaultValue=false)]
        public string Prefix { get; set; }

    }
}
