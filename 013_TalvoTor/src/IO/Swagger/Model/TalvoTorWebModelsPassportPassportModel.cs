using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsPassportPassportModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsPassportPassportModel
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
            NUMBER_300 = 300
        }

        /// <summary>
        /// Gets or Sets Passport
        /// </summary>
        [DataMember(Name="Passport", EmitDefaultValue=false)]
        public PassportEnum Passport { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportPassportModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPassportPassportModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportPassportModel" /> class.
        /// </summary>
        /// <param name="PhotoId">PhotoId.</param>
        /// <param name="VideoId">VideoId.</param>
        /// <param name="Passport">Passport.</param>
        /// <param name="RegisterDate">RegisterDate.</param>
        public TalvoTorWebModelsPassportPassportModel(bool PhotoId = default(bool), bool VideoId = default(bool), PassportEnum Passport = default(PassportEnum), DateTime RegisterDate = default(DateTime))
        {
            // PhotoId and VideoId are written only when true. An unset Passport holds 0, which
            // matches none of the listed members. Because 0 is the default, it is left out of the
            // output.
            if (PhotoId != default(bool))
            {
                this.PhotoId = PhotoId;
            }
            if (VideoId != default(bool))
            {
                this.VideoId = VideoId;
            }
            // Any listed Passport member is nonzero, so it is written as its EnumMember string,
            // for example NUMBER_110 as "110".
            if (Passport != default(PassportEnum))
            {
                this.Passport = Passport;
            }
            // A RegisterDate equal to DateTime.MinValue is dropped from the output.
            if (RegisterDate != default(DateTime))
            {
                this.RegisterDate = RegisterDate;
            }
        }
        
        /// <summary>
        /// Gets or Sets PhotoId
        /// </summary>
        [DataMember(Name="PhotoId", EmitDefaultValue=false)]
        public bool PhotoId { get; set; }

        /// <summary>
        /// Gets or Sets VideoId
        /// </summary>
        [DataMember(Name="VideoId", EmitDefaultValue=false)]
        public bool VideoId { get; set; }

        /// <summary>
        /// Gets or Sets RegisterDate
        /// </summary>
        [DataMember(Name="RegisterDate", EmitDefaultValue=false)]
        public DateTime RegisterDate { get; set; }
    }
}
