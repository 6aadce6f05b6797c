using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// One account in the confirmation result. Its enums are written as strings by
    /// StringEnumConverter, which uses the EnumMember values, so CreditLevel 10 becomes "10".
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationUser {
        /// <summary>
        /// Gets or Sets CreditLevel
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CreditLevelEnum
        {
            /// <summary>
            /// Enum Value "0" for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum Value "10" for 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum Value "20" for 20
            /// </summary>
            [EnumMember(Value = "20")]
            NUMBER_20 = 20,
            /// <summary>
            /// Enum Value "30" for 30
            /// </summary>
            [EnumMember(Value = "30")]
            NUMBER_30 = 30,
            /// <summary>
            /// Enum Value "40" for 40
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
        /// Gets or Sets Passport
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PassportEnum
        {
            /// <summary>
            /// Enum Value "100" for 100
            /// </summary>
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            /// <summary>
            /// Enum Value "110" for 110
            /// </summary>
            [EnumMember(Value = "110")]
            NUMBER_110 = 110,
            /// <summary>
            /// Enum Value "120" for 120
            /// </summary>
            [EnumMember(Value = "120")]
            NUMBER_120 = 120,
            /// <summary>
            /// Enum Value "130" for 130
            /// </summary>
            [EnumMember(Value = "130")]
            NUMBER_130 = 130,
            /// <summary>
            /// Enum Value "135" for 135
            /// </summary>
            [EnumMember(Value = "135")]
            NUMBER_135 = 135,
            /// <summary>
            /// Enum Value "136" for 136
            /// </summary>
            [EnumMember(Value = "136")]
            NUMBER_136 = 136,
            /// <summary>
            /// Enum Value "138" for 138
            /// </summary>
            [EnumMember(Value = "138")]
            NUMBER_138 = 138,
            /// <summary>
            /// Enum Value "140" for 140
            /// </summary>
            [EnumMember(Value = "140")]
            NUMBER_140 = 140,
            /// <summary>
            /// Enum Value "150" for 150
            /// </summary>
            [EnumMember(Value = "150")]
            NUMBER_150 = 150,
            /// <summary>
            /// Enum Value "170" for 170
            /// </summary>
            [EnumMember(Value = "170")]
            NUMBER_170 = 170,
            /// <summary>
            /// Enum Value "190" for 190
            /// </summary>
            [EnumMember(Value = "190")]
            NUMBER_190 = 190,
            /// <summary>
            /// Enum Value "300" for 300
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
        /// Gets or Sets KeeperType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KeeperTypeEnum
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
            NUMBER_6 = 6
        }

        /// <summary>
        /// Gets or Sets KeeperType
        /// </summary>
        [DataMember(Name="KeeperType", EmitDefaultValue=false)]
        public KeeperTypeEnum KeeperType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationUser" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationUser() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationUser" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Nick">Nick.</param>
        /// <param name="BL">BL.</param>
        /// <param name="TL">TL.</param>
        /// <param name="CreditLevel">CreditLevel.</param>
        /// <param name="LastActivityDate">LastActivityDate.</param>
        /// <param name="Passport">Passport.</param>
        /// <param name="KeeperType">KeeperType.</param>
        public TalvoTorWebModelsRegistrationRegistrationUser(string Wmid = default(string), string Nick = default(string), int BL = default(int), int TL = default(int), CreditLevelEnum CreditLevel = default(CreditLevelEnum), DateTime? LastActivityDate = default(DateTime?), PassportEnum Passport = default(PassportEnum), KeeperTypeEnum KeeperType = default(KeeperTypeEnum)) {
            // BL and TL of 0 are skipped, and EmitDefaultValue=false also keeps them out of the
            // output, so a sent 0 cannot be told apart from a missing value.
            if(BL != default(int))
            {
                this.BL = BL;
            }
            if(TL != default(int))
            {
                this.TL = TL;
            }
            // The default of CreditLevelEnum and of KeeperTypeEnum is NUMBER_0, so that level is
            // never emitted.
            if(CreditLevel != default(CreditLevelEnum))
            {
                this.CreditLevel = CreditLevel;
            }
            // PassportEnum has no member equal to 0. Its default is 0, which is not a named value,
            // so a missing Passport reads back as 0 and not as any listed member.
            if(Passport != default(PassportEnum))
            {
                this.Passport = Passport;
            }
            if(KeeperType != default(KeeperTypeEnum))
            {
                this.KeeperType = KeeperType;
            }
            // Wmid, Nick and the nullable LastActivityDate are copied as they are, and a null of
            // any of them is left out.
            this.Wmid = Wmid;
            this.Nick = Nick;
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
