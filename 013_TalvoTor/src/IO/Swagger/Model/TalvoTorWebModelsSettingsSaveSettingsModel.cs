using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsSettingsSaveSettingsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsSettingsSaveSettingsModel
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
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsSaveSettingsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsSettingsSaveSettingsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSettingsSaveSettingsModel" /> class.
        /// </summary>
        /// <param name="NotCorrespondentPermissions">NotCorrespondentPermissions.</param>
        public TalvoTorWebModelsSettingsSaveSettingsModel(NotCorrespondentPermissionsEnum NotCorrespondentPermissions = 0)
        {
			// The enum values are 0, 1, 2 and 4, which look like bit flags, but the enum has no
			// Flags attribute, so a combination such as 3 or 6 has no named member and
			// StringEnumConverter writes it as a bare number. Zero is skipped and, with
			// EmitDefaultValue=false, never serialized.
			if (NotCorrespondentPermissions != 0) { 
				this.NotCorrespondentPermissions = NotCorrespondentPermissions;
			}
        }
        
    }
}
