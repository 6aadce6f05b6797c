using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель создания кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesCreateModel
    {
        /// <summary>
        /// Валюта кошелька
        /// </summary>
        /// <value>Валюта кошелька</value>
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
            /// Enum NUMBER_75 for 75
            /// </summary>
            
            [EnumMember(Value = "75")]
            NUMBER_75 = 75,
            /// <summary>
            /// Enum NUMBER_76 for 76
            /// </summary>
            
            [EnumMember(Value = "76")]
            NUMBER_76 = 76,
            /// <summary>
            /// Enum NUMBER_77 for 77
            /// </summary>
            
            [EnumMember(Value = "77")]
            NUMBER_77 = 77,
            /// <summary>
            /// Enum NUMBER_78 for 78
            /// </summary>
            
            [EnumMember(Value = "78")]
            NUMBER_78 = 78,
            /// <summary>
            /// Enum NUMBER_79 for 79
            /// </summary>
            
            [EnumMember(Value = "79")]
            NUMBER_79 = 79,
            /// <summary>
            /// Enum NUMBER_80 for 80
            /// </summary>
            
            [EnumMember(Value = "80")]
            NUMBER_80 = 80,
            /// <summary>
            /// Enum NUMBER_93 for 93
            /// </summary>
            
            [EnumMember(Value = "93")]
            NUMBER_93 = 93,
            /// <summary>
            /// Enum NUMBER_94 for 94
            /// </summary>
            
            [EnumMember(Value = "94")]
            NUMBER_94 = 94,
            /// <summary>
            /// Enum NUMBER_95 for 95
            /// </summary>
            
            [EnumMember(Value = "95")]
            NUMBER_95 = 95,
            /// <summary>
            /// Enum NUMBER_97 for 97
            /// </summary>
            
            [EnumMember(Value = "97")]
            NUMBER_97 = 97,
            /// <summary>
            /// Enum NUMBER_98 for 98
            /// </summary>
            
            [EnumMember(Value = "98")]
            NUMBER_98 = 98,
            /// <summary>
            /// Enum NUMBER_99 for 99
            /// </summary>
            
            [EnumMember(Value = "99")]
            NUMBER_99 = 99,
            /// <summary>
            /// Enum NUMBER_101 for 101
            /// </summary>
            
            [EnumMember(Value = "101")]
            NUMBER_101 = 101,
            /// <summary>
            /// Enum NUMBER_102 for 102
            /// </summary>
            
            [EnumMember(Value = "102")]
            NUMBER_102 = 102        }
        /// <summary>
        /// Валюта кошелька
        /// </summary>
        /// <value>Валюта кошелька</value>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesCreateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesCreateModel" /> class.
        /// </summary>
        /// <param name="Type">Валюта кошелька.</param>
        /// <param name="Notes">Примечания.</param>
        public TalvoTorWebModelsPursesCreateModel(TypeEnum Type = default(TypeEnum), string Notes = null)
        {
            // Type is an enum whose default is NUMBER_0. Passing NUMBER_0 leaves Type unchanged,
            // and EmitDefaultValue=false keeps it out of the request. StringEnumConverter writes
            // any other member as its EnumMember string, for example "75" for NUMBER_75.
            if (Type != default(TypeEnum))
                this.Type = Type;
            // Notes is set only when non-null, and null is omitted from output.
            if (Notes != null)
                this.Notes = Notes;
        }

        /// <summary>
        /// Примечания
        /// </summary>
        /// <value>Примечания</value>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
    }
}
