using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPursesPseudoPurseType
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPursesPseudoPurseType
    {
        /// <summary>
        /// Gets or Sets SupportedFeatures
        /// </summary>
        [DataMember(Name="SupportedFeatures", EmitDefaultValue=false)]
        public SupportedFeaturesEnum SupportedFeatures { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurseType" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPseudoPurseType() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurseType" /> class.
        /// </summary>
        /// <param name="SupportedFeatures">SupportedFeatures.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="WmTypeId">WmTypeId.</param>
        /// <param name="Name">Name.</param>
        /// <param name="CreateType">CreateType.</param>
        /// <param name="Comission">Comission.</param>
        /// <param name="PhonePrefixes">PhonePrefixes.</param>
        /// <param name="PursePrefixes">PursePrefixes.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="AgreementUrl">AgreementUrl.</param>
        /// <param name="Description">Description.</param>
        public TalvoTorWebModelsPursesPseudoPurseType(SupportedFeaturesEnum SupportedFeatures = default(SupportedFeaturesEnum), string Currency = default(string), int WmTypeId = default(int), string Name = default(string), string CreateType = default(string), TalvoTorWebModelsPursesPseudoPurseComission Comission = default(TalvoTorWebModelsPursesPseudoPurseComission), List<string> PhonePrefixes = default(List<string>), List<string> PursePrefixes = default(List<string>), int SystemId = default(int), string AgreementUrl = default(string), string Description = default(string))
        {

            // SupportedFeatures is assigned only when it differs from the enum default, which is
            // 0. No member of SupportedFeaturesEnum is defined as 0, so a caller that leaves the
            // argument out keeps the property at 0, which is not a named member. Because
            // EmitDefaultValue is false, that 0 is also left out of the serialized output.
            if (SupportedFeatures != default(SupportedFeaturesEnum))
                this.SupportedFeatures = SupportedFeatures;
            // WmTypeId is skipped when it is 0. A zero id and an omitted argument end up as the
            // same value, and since EmitDefaultValue is false the field is dropped from the wire
            // either way.
            if (WmTypeId != default(int))
                this.WmTypeId = WmTypeId;
            // SystemId follows the same rule: a 0 is never assigned and never serialized, so a
            // receiver cannot tell an explicit 0 from an absent value.
            if (SystemId != default(int))
                this.SystemId = SystemId;
            // The reference fields are copied without a null check, so a null argument stores
            // null. Because EmitDefaultValue is false, a null member is left out of the output
            // rather than written as null.
            this.Currency = Currency;
            this.Name = Name;
            this.CreateType = CreateType;
            this.Comission = Comission;
            // The prefix lists are stored by reference, not copied. A later change to the caller's
            // list shows through this object.
            this.PhonePrefixes = PhonePrefixes;
            this.PursePrefixes = PursePrefixes;
            this.AgreementUrl = AgreementUrl;
            this.Description = Description;
        }
        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
        /// <summary>
        /// Gets or Sets WmTypeId
        /// </summary>
        [DataMember(Name="WmTypeId", EmitDefaultValue=false)]
        public int WmTypeId { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets CreateType
        /// </summary>
        [DataMember(Name="CreateType", EmitDefaultValue=false)]
        public string CreateType { get; set; }
        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name="Comission", EmitDefaultValue=false)]
        public TalvoTorWebModelsPursesPseudoPurseComission Comission { get; set; }
        /// <summary>
        /// Gets or Sets PhonePrefixes
        /// </summary>
        [DataMember(Name="PhonePrefixes", EmitDefaultValue=false)]
        public List<string> PhonePrefixes { get; set; }
        /// <summary>
        /// Gets or Sets PursePrefixes
        /// </summary>
        [DataMember(Name="PursePrefixes", EmitDefaultValue=false)]
        public List<string> PursePrefixes { get; set; }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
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
