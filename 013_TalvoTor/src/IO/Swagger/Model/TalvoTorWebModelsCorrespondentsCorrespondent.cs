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
    /// TalvoTorWebModelsCorrespondentsCorrespondent
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentsCorrespondent
    { 
        /// <summary>
        /// Defines CreditLevel
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CreditLevelEnum
        {
            
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            
            /// <summary>
            /// Enum NUMBER_10 for value: 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            
            /// <summary>
            /// Enum NUMBER_20 for value: 20
            /// </summary>
            [EnumMember(Value = "20")]
            NUMBER_20 = 20,
            
            /// <summary>
            /// Enum NUMBER_30 for value: 30
            /// </summary>
            [EnumMember(Value = "30")]
            NUMBER_30 = 30,
            
            /// <summary>
            /// Enum NUMBER_40 for value: 40
            /// </summary>
            [EnumMember(Value = "40")]
            NUMBER_40 = 40
        }

        /// <summary>
        /// Gets or Sets CreditLevel
        /// </summary>
        [DataMember(Name="CreditLevel", EmitDefaultValue=false)]
        public CreditLevelEnum CreditLevel { get; set; }
        /// <summary>
        /// Defines Passport
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PassportEnum
        {
            
            /// <summary>
            /// Enum NUMBER_100 for value: 100
            /// </summary>
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            
            /// <summary>
            /// Enum NUMBER_110 for value: 110
            /// </summary>
            [EnumMember(Value = "110")]
            NUMBER_110 = 110,
            
            /// <summary>
            /// Enum NUMBER_120 for value: 120
            /// </summary>
            [EnumMember(Value = "120")]
            NUMBER_120 = 120,
            
            /// <summary>
            /// Enum NUMBER_130 for value: 130
            /// </summary>
            [EnumMember(Value = "130")]
            NUMBER_130 = 130,
            
            /// <summary>
            /// Enum NUMBER_135 for value: 135
            /// </summary>
            [EnumMember(Value = "135")]
            NUMBER_135 = 135,
            
            /// <summary>
            /// Enum NUMBER_136 for value: 136
            /// </summary>
            [EnumMember(Value = "136")]
            NUMBER_136 = 136,
            
            /// <summary>
            /// Enum NUMBER_138 for value: 138
            /// </summary>
            [EnumMember(Value = "138")]
            NUMBER_138 = 138,
            
            /// <summary>
            /// Enum NUMBER_140 for value: 140
            /// </summary>
            [EnumMember(Value = "140")]
            NUMBER_140 = 140,
            
            /// <summary>
            /// Enum NUMBER_150 for value: 150
            /// </summary>
            [EnumMember(Value = "150")]
            NUMBER_150 = 150,
            
            /// <summary>
            /// Enum NUMBER_170 for value: 170
            /// </summary>
            [EnumMember(Value = "170")]
            NUMBER_170 = 170,
            
            /// <summary>
            /// Enum NUMBER_190 for value: 190
            /// </summary>
            [EnumMember(Value = "190")]
            NUMBER_190 = 190,
            
            /// <summary>
            /// Enum NUMBER_300 for value: 300
            /// </summary>
            [EnumMember(Value = "300")]
            NUMBER_300 = 300
        }

        /// <summary>
        /// Gets or Sets Passport
        /// </summary>
        [DataMember(Name="Passport", EmitDefaultValue=false)]
        public PassportEnum Passport { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentsCorrespondent" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentsCorrespondent() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentsCorrespondent" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Nick">Nick.</param>
        /// <param name="IsOnline">IsOnline.</param>
        /// <param name="BL">BL.</param>
        /// <param name="TL">TL.</param>
        /// <param name="LastActivityDate">LastActivityDate.</param>
        public TalvoTorWebModelsCorrespondentsCorrespondent(string Wmid = default(string), string Nick = default(string), bool IsOnline = default(bool), int BL = default(int), int TL = default(int), CreditLevelEnum CreditLevel = CreditLevelEnum.NUMBER_0, DateTime? LastActivityDate = default(DateTime?), PassportEnum Passport = default(PassportEnum))
        {
            // IsOnline, BL and TL are stored as passed. False and 0 are defaults and are omitted
            // from JSON.
            if (IsOnline != null)
                this.IsOnline = IsOnline;
            if (BL != null)
                this.BL = BL;
            if (TL != null)
                this.TL = TL;
            // CreditLevel defaults to NUMBER_0, the zero value, so it is not emitted. The other
            // levels serialise as "10" through "40".
            if (CreditLevel != null)
                this.CreditLevel = CreditLevel;
            // Passport defaults to default(PassportEnum), which is 0, and 0 is not a declared
            // member (100 to 300). That zero is then omitted as a default.
            if (Passport != null)
                this.Passport = Passport;
            this.Wmid = Wmid;
            this.Nick = Nick;
            // LastActivityDate is nullable, and null is left out of the output.
            this.LastActivityDate = LastActivityDate;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Nick
        /// </summary>
        [DataMember(Name="Nick", EmitDefaultValue=false)]
        public string Nick { get; set; }

        /// <summary>
        /// Gets or Sets IsOnline
        /// </summary>
        [DataMember(Name="IsOnline", EmitDefaultValue=false)]
        public bool IsOnline { get; set; }

        /// <summary>
        /// Gets or Sets BL
        /// </summary>
        [DataMember(Name="BL", EmitDefaultValue=false)]
        public int BL { get; set; }

        /// <summary>
        /// Gets or Sets TL
        /// </summary>
        [DataMember(Name="TL", EmitDefaultValue=false)]
        public int TL { get; set; }

        /// <summary>
        /// Gets or Sets LastActivityDate
        /// </summary>
        [DataMember(Name="LastActivityDate", EmitDefaultValue=false)]
        public DateTime? LastActivityDate { get; set; }

    }
}
