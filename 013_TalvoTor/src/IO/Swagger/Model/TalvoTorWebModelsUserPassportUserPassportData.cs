using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using System.Runtime.CompilerServices;

namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public partial class TalvoTorWebModelsUserPassportUserPassportData
    {

        /// <summary>
        /// Gets or Sets Passport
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
            NUMBER_300 = 300        }
        /// <summary>
        /// Gets or Sets Passport
        /// </summary>
        [DataMember(Name = "Passport", EmitDefaultValue = false)]
        public PassportEnum Passport { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserPassportUserPassportData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsUserPassportUserPassportData() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserPassportUserPassportData" /> class.
        /// </summary>
        /// <param name="wmid">wmid.</param>
        /// <param name="passportIconPath">passportIconPath.</param>
        /// <param name="passport">passport.</param>
        /// <param name="passportUrl">passportUrl.</param>
        /// <param name="registerDate">registerDate.</param>
        /// <param name="bL">bL.</param>
        /// <param name="tL">tL.</param>
        /// <param name="claimsLink">claimsLink.</param>
        /// <param name="claimsValue">claimsValue.</param>
        /// <param name="about">about.</param>
        public TalvoTorWebModelsUserPassportUserPassportData(string Wmid = null, string PassportIconPath = null, PassportEnum Passport = 0, string PassportUrl = null, string RegisterDate = null, int BL = 0, int TL = 0, string ClaimsLink = null, int ClaimsValue = 0, string About = null)
        {
            // PassportEnum has no member for 0, so an unset Passport holds 0, which is not a named
            // value. Because 0 is the default, it is omitted from JSON and never written by
            // StringEnumConverter.
            if (Passport != 0)
            {
                this.Passport = Passport;
            }
            // BL, TL and ClaimsValue are ints where 0 is skipped and not serialized. A genuine
            // zero reads back the same as absent.
            if (BL != 0)
            {
                this.BL = BL;
            }
            if (TL != 0)
            {
                this.TL = TL;
            }
            if (ClaimsValue != 0)
            {
                this.ClaimsValue = ClaimsValue;
            }
            // Wmid is a string and is stored as passed without a format check.
            this.Wmid = Wmid;
            this.PassportIconPath = PassportIconPath;
            this.PassportUrl = PassportUrl;
            // RegisterDate is a string rather than a DateTime, so no date parsing or default check
            // happens here. A null value is omitted from JSON.
            this.RegisterDate = RegisterDate;
            this.ClaimsLink = ClaimsLink;
            this.About = About;
        }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name = "Wmid", EmitDefaultValue = false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets PassportIconPath
        /// </summary>
        [DataMember(Name = "PassportIconPath", EmitDefaultValue = false)]
        public string PassportIconPath { get; set; }


        /// <summary>
        /// Gets or Sets PassportUrl
        /// </summary>
        [DataMember(Name = "PassportUrl", EmitDefaultValue = false)]
        public string PassportUrl { get; set; }

        /// <summary>
        /// Gets or Sets RegisterDate
        /// </summary>
        [DataMember(Name = "RegisterDate", EmitDefaultValue = false)]
        public string RegisterDate { get; set; }

        /// <summary>
        /// Gets or Sets BL
        /// </summary>
        [DataMember(Name = "BL", EmitDefaultValue = false)]
        public int BL { get; set; }

        /// <summary>
        /// Gets or Sets TL
        /// </summary>
        [DataMember(Name = "TL", EmitDefaultValue = false)]
        public int TL { get; set; }

        /// <summary>
        /// Gets or Sets ClaimsLink
        /// </summary>
        [DataMember(Name = "ClaimsLink", EmitDefaultValue = false)]
        public string ClaimsLink { get; set; }

        /// <summary>
        /// Gets or Sets ClaimsValue
        /// </summary>
        [DataMember(Name = "ClaimsValue", EmitDefaultValue = false)]
        public int ClaimsValue { get; set; }

        /// <summary>
        /// Gets or Sets About
        /// </summary>
        [DataMember(Name = "About", EmitDefaultValue = false)]
        public string About { get; set; }

    }

}
