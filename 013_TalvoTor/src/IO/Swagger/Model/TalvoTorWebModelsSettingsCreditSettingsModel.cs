using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsSettingsCreditSettingsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsSettingsCreditSettingsModel
    { 

		/// <summary>
		/// Gets or Sets AllowedStatus
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum AllowedStatusEnum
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
			NUMBER_3 = 3
		}

		/// <summary>
		/// Gets or Sets AllowedStatus
		/// </summary>
		[DataMember(Name="AllowedStatus", EmitDefaultValue=false)]
		public AllowedStatusEnum AllowedStatus { get; set; }
		/// <summary>
		/// Gets or Sets AllowedPassport
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum AllowedPassportEnum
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
			NUMBER_2 = 2
		}

		/// <summary>
		/// Gets or Sets AllowedPassport
		/// </summary>
		[DataMember(Name="AllowedPassport", EmitDefaultValue=false)]
		public AllowedPassportEnum AllowedPassport { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsCreditSettingsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsSettingsCreditSettingsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsCreditSettingsModel" /> class.
        /// </summary>
        /// <param name="AllowedStatus">AllowedStatus.</param>
        /// <param name="AllowedPassport">AllowedPassport.</param>
        /// <param name="HideCreditStatus">HideCreditStatus.</param>
        /// <param name="PurseId">PurseId.</param>
        public TalvoTorWebModelsSettingsCreditSettingsModel(AllowedStatusEnum AllowedStatus = 0, AllowedPassportEnum AllowedPassport = 0, bool HideCreditStatus = default(bool), int PurseId = default(int))
        {
			// Zero is skipped here because the property already starts at zero; with
			// EmitDefaultValue=false a zero status is left out of the serialized output, so the
			// server sees the field as absent rather than as the value 0.
			if (AllowedStatus != 0) { 
				this.AllowedStatus = AllowedStatus;
			}
			// As with AllowedStatus, passing 0 leaves the default in place, and a zero
			// AllowedPassport is never written by the data-contract serializer.
			if (AllowedPassport != 0) { 
				this.AllowedPassport = AllowedPassport;
			}
			// False is the bool default, so only true is assigned; false is dropped from output
			// because EmitDefaultValue is false, and cannot be told apart from an absent field.
			if (HideCreditStatus != default(bool)) { 
				this.HideCreditStatus = HideCreditStatus;
			}
			// A PurseId of 0 is treated as not set: it is neither assigned nor emitted, so 0
			// cannot be sent as a real purse number.
			if (PurseId != default(int)) { 
				this.PurseId = PurseId;
			}
        }
        
        /// <summary>
        /// Gets or Sets HideCreditStatus
        /// </summary>
        [DataMember(Name="HideCreditStatus", EmitDefaultValue=false)]
        public bool HideCreditStatus { get; set; }

        /// <summary>
        /// Gets or Sets PurseId
        /// </summary>
        [DataMember(Name="PurseId", EmitDefaultValue=false)]
        public int PurseId { get; set; }
    }
}
