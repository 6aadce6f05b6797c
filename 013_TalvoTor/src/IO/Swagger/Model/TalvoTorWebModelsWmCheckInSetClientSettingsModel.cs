using System;
using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Request body for check-in client settings. Properties are keyed by name in MessagePack, and
    /// by the DataMember names in JSON and data-contract output. Every member has
    /// EmitDefaultValue=false, so false, zero, null and default(DateTime) values are left out of
    /// the payload rather than sent.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInSetClientSettingsModel
    {
        /// <summary>
        /// Newtonsoft writes and reads these members as the strings in EnumMember, "0" to "4", not
        /// as JSON numbers. Renaming a member leaves the wire value unchanged, but changing an
        /// EnumMember value changes what is sent.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum EnumTrackIntervalEnum
        {

            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,

            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,

            /// <summary>
            /// Enum NUMBER_2 for value: 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,

            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,

            /// <summary>
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4
        }

        /// <summary>
        /// Gets or Sets EnumTrackInterval
        /// </summary>
        [DataMember(Name="EnumTrackInterval", EmitDefaultValue=false)]
        public EnumTrackIntervalEnum EnumTrackInterval { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInSetClientSettingsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInSetClientSettingsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInSetClientSettingsModel" /> class.
        /// </summary>
        /// <param name="Tag">Tag.</param>
        /// <param name="IsGpsEnabled">IsGpsEnabled.</param>
        /// <param name="DeviceAuthId">DeviceAuthId.</param>
        /// <param name="DeviceId">DeviceId.</param>
        /// <param name="DeviceName">DeviceName.</param>
        /// <param name="IsNetLocationEnabled">IsNetLocationEnabled.</param>
        /// <param name="ClientTimeZoneOffset">ClientTimeZoneOffset.</param>
        /// <param name="ClientUtcDateTime">ClientUtcDateTime.</param>
        /// <param name="ClientLocalDateTime">ClientLocalDateTime.</param>
        /// <param name="EnumTrackInterval">EnumTrackInterval (default to EnumTrackIntervalEnum.NUMBER_0).</param>
        /// <param name="IsWakeUpSpecified">IsWakeUpSpecified.</param>
        public TalvoTorWebModelsWmCheckInSetClientSettingsModel(string Tag = null, bool IsGpsEnabled = false, string DeviceAuthId = null, string DeviceId = null, string DeviceName = null, bool IsNetLocationEnabled = false, double ClientTimeZoneOffset = 0, DateTime ClientUtcDateTime = default(DateTime), DateTime ClientLocalDateTime = default(DateTime), TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum EnumTrackInterval = TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum.NUMBER_0, bool IsWakeUpSpecified = false)
        {
            // Each guard below skips the default value, which the property already holds, so the
            // result matches a plain assignment. A caller passing false therefore gets false, and
            // because of EmitDefaultValue=false that field is then left out of the payload.
            if (IsGpsEnabled != false)
                this.IsGpsEnabled = IsGpsEnabled;
            if (IsNetLocationEnabled != false)
                this.IsNetLocationEnabled = IsNetLocationEnabled;
            // An offset of exactly 0 is left out of the payload, so a client on UTC sends no
            // offset at all, while an offset of 3 or -5.5 is sent. The receiver cannot tell a zero
            // offset from an unset one.
            if (ClientTimeZoneOffset != 0)
                this.ClientTimeZoneOffset = ClientTimeZoneOffset;
            // A DateTime equal to default(DateTime) is treated as unset and never reaches the
            // wire. The guard does not change the DateTime Kind of a value that is set.
            if (ClientUtcDateTime != default(DateTime))
                this.ClientUtcDateTime = ClientUtcDateTime;
            if (ClientLocalDateTime != default(DateTime))
                this.ClientLocalDateTime = ClientLocalDateTime;
            // NUMBER_0 is both the parameter default and the enum default, so choosing it
            // explicitly sends no EnumTrackInterval field. The receiver has to treat a missing
            // field as "0".
            if (EnumTrackInterval != TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum.NUMBER_0)
                this.EnumTrackInterval = EnumTrackInterval;
            if (IsWakeUpSpecified != false)
                this.IsWakeUpSpecified = IsWakeUpSpecified;

            // Reference members are assigned without guards, so null stays null and is omitted. An
            // empty string is not null and is still sent.
            this.Tag = Tag;
            this.DeviceAuthId = DeviceAuthId;
            this.DeviceId = DeviceId;
            this.DeviceName = DeviceName;
        }

        /// <summary>
        /// Gets or Sets Tag
        /// </summary>
        [DataMember(Name="Tag", EmitDefaultValue=false)]
        public string Tag { get; set; }

        /// <summary>
        /// Gets or Sets IsGpsEnabled
        /// </summary>
        [DataMember(Name="IsGpsEnabled", EmitDefaultValue=false)]
        public bool IsGpsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets DeviceAuthId
        /// </summary>
        [DataMember(Name="DeviceAuthId", EmitDefaultValue=false)]
        public string DeviceAuthId { get; set; }

        /// <summary>
        /// Gets or Sets DeviceId
        /// </summary>
        [DataMember(Name="DeviceId", EmitDefaultValue=false)]
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or Sets DeviceName
        /// </summary>
        [DataMember(Name="DeviceName", EmitDefaultValue=false)]
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or Sets IsNetLocationEnabled
        /// </summary>
        [DataMember(Name="IsNetLocationEnabled", EmitDefaultValue=false)]
        public bool IsNetLocationEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ClientTimeZoneOffset
        /// </summary>
        [DataMember(Name="ClientTimeZoneOffset", EmitDefaultValue=false)]
        public double ClientTimeZoneOffset { get; set; }

        /// <summary>
        /// Gets or Sets ClientUtcDateTime
        /// </summary>
        [DataMember(Name="ClientUtcDateTime", EmitDefaultValue=false)]
        public DateTime ClientUtcDateTime { get; set; }

        /// <summary>
        /// Gets or Sets ClientLocalDateTime
        /// </summary>
        [DataMember(Name="ClientLocalDateTime", EmitDefaultValue=false)]
        public DateTime ClientLocalDateTime { get; set; }


        /// <summary>
        /// Gets or Sets IsWakeUpSpecified
        /// </summary>
        [DataMember(Name="IsWakeUpSpecified", EmitDefaultValue=false)]
        public bool IsWakeUpSpecified { get; set; }
    }

}
