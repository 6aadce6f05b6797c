using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPurseTypesPurseType
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPurseTypesPurseType
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public IdEnum Id { get; set; }
        /// <summary>
        /// Gets or Sets SupportedFeatures
        /// </summary>
        [DataMember(Name="SupportedFeatures", EmitDefaultValue=false)]
        public SupportedFeaturesEnum SupportedFeatures { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTypesPurseType" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseTypesPurseType() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTypesPurseType" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Prefix">Prefix.</param>
        /// <param name="Name">Name.</param>
        /// <param name="AgreementUrl">AgreementUrl.</param>
        /// <param name="Description">Description.</param>
        /// <param name="SupportedFeatures">SupportedFeatures.</param>
        public TalvoTorWebModelsPurseTypesPurseType(IdEnum Id = default(IdEnum), string Prefix = default(string), string Name = default(string), string AgreementUrl = default(string), string Description = default(string), SupportedFeaturesEnum SupportedFeatures = default(SupportedFeaturesEnum))
        {

            // IdEnum defines NUMBER_0 as 0, the enum default. An Id of NUMBER_0 is not assigned
            // here and is dropped from serialized output because EmitDefaultValue is false. It
            // still round-trips to NUMBER_0 only because an unset property already holds 0.
            if (Id != default(IdEnum))
                this.Id = Id;
            // SupportedFeaturesEnum has no member for 0. When the argument is left out, the
            // property stays at the unnamed value 0, which is not emitted.
            if (SupportedFeatures != default(SupportedFeaturesEnum))
                this.SupportedFeatures = SupportedFeatures;
            // The string members are assigned even when null. Null members are omitted from the
            // output because EmitDefaultValue is false.
            this.Prefix = Prefix;
            this.Name = Name;
            this.AgreementUrl = AgreementUrl;
            this.Description = Description;
        }
        /// <summary>
        /// Gets or Sets Prefix
        /// </summary>
        [DataMember(Name="Prefix", EmitDefaultValue=false)]
        public string Prefix { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets AgreementUrl
        /// </summary>
        [DataMember(Name="AgreementUrl", EmitDefaultValue=false)]
        public string AgreementUrl { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Defines Id
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum IdEnum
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
            NUMBER_102 = 102
        }

        /// <summary>
        /// Defines SupportedFeatures
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SupportedFeaturesEnum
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
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            /// <summary>
            /// Enum NUMBER_32 for 32
            /// </summary>
            [EnumMember(Value = "32")]
            NUMBER_32 = 32,
            /// <summary>
            /// Enum NUMBER_64 for 64
            /// </summary>
            [EnumMember(Value = "64")]
            NUMBER_64 = 64,
            /// <summary>
            /// Enum NUMBER_128 for 128
            /// </summary>
            [EnumMember(Value = "128")]
            NUMBER_128 = 128,
            /// <summary>
            /// Enum NUMBER_256 for 256
            /// </summary>
            [EnumMember(Value = "256")]
            NUMBER_256 = 256,
            /// <summary>
            /// Enum NUMBER_512 for 512
            /// </summary>
            [EnumMember(Value = "512")]
            NUMBER_512 = 512,
            /// <summary>
            /// Enum NUMBER_1024 for 1024
            /// </summary>
            [EnumMember(Value = "1024")]
            NUMBER_1024 = 1024,
            /// <summary>
            /// Enum NUMBER_2048 for 2048
            /// </summary>
            [EnumMember(Value = "2048")]
            NUMBER_2048 = 2048,
            /// <summary>
            /// Enum NUMBER_4096 for 4096
            /// </summary>
            [EnumMember(Value = "4096")]
            NUMBER_4096 = 4096,
            /// <summary>
            /// Enum NUMBER_8192 for 8192
            /// </summary>
            [EnumMember(Value = "8192")]
            NUMBER_8192 = 8192
        }

    }
}
