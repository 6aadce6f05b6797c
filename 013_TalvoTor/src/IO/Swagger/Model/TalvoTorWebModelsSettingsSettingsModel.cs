using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsSettingsSettingsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsSettingsSettingsModel
    { 

		/// <summary>
		/// Gets or Sets NotCorrespondentPermissions
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum NotCorrespondentPermissionsEnum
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
			/// Enum NUMBER_4 for 4
			/// </summary>
			[EnumMember(Value = "4")]
			NUMBER_4 = 4
		}

		/// <summary>
		/// Gets or Sets NotCorrespondentPermissions
		/// </summary>
		[DataMember(Name="NotCorrespondentPermissions", EmitDefaultValue=false)]
		public NotCorrespondentPermissionsEnum NotCorrespondentPermissions { get; set; }
		/// <summary>
		/// Gets or Sets EnabledConfirmationMethods
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum EnabledConfirmationMethodsEnum
		{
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
			NUMBER_128 = 128
		}

		/// <summary>
		/// Gets or Sets EnabledConfirmationMethods
		/// </summary>
		[DataMember(Name="EnabledConfirmationMethods", EmitDefaultValue=false)]
		public EnabledConfirmationMethodsEnum EnabledConfirmationMethods { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsSettingsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsSettingsSettingsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsSettingsModel" /> class.
        /// </summary>
        /// <param name="NotCorrespondentPermissions">NotCorrespondentPermissions.</param>
        /// <param name="EnabledConfirmationMethods">EnabledConfirmationMethods.</param>
        /// <param name="_Enum">_Enum.</param>
        public TalvoTorWebModelsSettingsSettingsModel(NotCorrespondentPermissionsEnum NotCorrespondentPermissions = 0, EnabledConfirmationMethodsEnum EnabledConfirmationMethods = 0, string _Enum = default(string))
        {
			// Zero is skipped and not emitted, so NUMBER_0 can only be sent by leaving the field
			// absent.
			if (NotCorrespondentPermissions != 0) { 
				this.NotCorrespondentPermissions = NotCorrespondentPermissions;
			}
			// EnabledConfirmationMethods has no member for 0, so the default 0 is not a named
			// value; skipping it keeps the property at that unnamed default, which is then left
			// out of output. Values run in powers of two from 4 to 128, but without a Flags
			// attribute a combined value has no name.
			if (EnabledConfirmationMethods != 0) { 
				this.EnabledConfirmationMethods = EnabledConfirmationMethods;
			}
			// Assigned without a check; null stays null and is omitted from output. The property
			// is serialized under the name "Enum" because the C# name carries a leading
			// underscore.
			this._Enum = _Enum;
        }
        
        /// <summary>
        /// Gets or Sets _Enum
        /// </summary>
        [DataMember(Name="Enum", EmitDefaultValue=false)]
        public string _Enum { get; set; }
    }
}
