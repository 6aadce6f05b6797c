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
    public partial class TalvoTorWebModelsUserDevicesDeviceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesDeviceInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsUserDevicesDeviceInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesDeviceInfo" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="os">os.</param>
        /// <param name="model">model.</param>
        /// <param name="manufacturer">manufacturer.</param>
        /// <param name="deviceName">deviceName.</param>
        /// <param name="appVersion">appVersion.</param>
        /// <param name="app">app.</param>
        /// <param name="appIcon">appIcon.</param>
        /// <param name="lastIp">lastIp.</param>
        /// <param name="lastIpLink">lastIpLink.</param>
        /// <param name="location">location.</param>
        /// <param name="appId">appId.</param>
        /// <param name="deviceId">deviceId.</param>
        /// <param name="created">created.</param>
        /// <param name="lastActive">lastActive.</param>
        /// <param name="isCurrent">isCurrent.</param>
        /// <param name="canDelete">canDelete.</param>
        public TalvoTorWebModelsUserDevicesDeviceInfo(long Id = 0, string Os = null, string Model = null, string Manufacturer = null, string DeviceName = null, string AppVersion = null, string App = null, string AppIcon = null, string LastIp = null, string LastIpLink = null, string Location = null, int AppId = 0, string DeviceId = null, DateTime Created = default(DateTime), DateTime LastActive = default(DateTime), bool IsCurrent = false, bool CanDelete = false)
        {
            // Id, AppId, Created and LastActive are only set when they differ from their defaults.
            // Since the properties already hold those defaults, the result is the same either way.
            // Defaults are also omitted from JSON, so an Id or AppId of 0 never reaches the wire.
            if (Id != 0)
            {
                this.Id = Id;
            }
            if (AppId != 0)
            {
                this.AppId = AppId;
            }
            // Created and LastActive use DateTime.MinValue as "unset". Code that compares them,
            // for example sorting by LastActive, must allow for MinValue on devices that never
            // sent the field.
            if (Created != default(DateTime))
            {
                this.Created = Created;
            }
            if (LastActive != default(DateTime))
            {
                this.LastActive = LastActive;
            }
            // IsCurrent and CanDelete appear in JSON only when true. A missing key means false.
            if (IsCurrent != false)
            {
                this.IsCurrent = IsCurrent;
            }
            if (CanDelete != false)
            {
                this.CanDelete = CanDelete;
            }
            // The string fields, including LastIp, LastIpLink and DeviceId, are copied as given
            // with no format check. Null values are dropped from JSON output.
            this.Os = Os;
            this.Model = Model;
            this.Manufacturer = Manufacturer;
            this.DeviceName = DeviceName;
            this.AppVersion = AppVersion;
            this.App = App;
            this.AppIcon = AppIcon;
            this.LastIp = LastIp;
            this.LastIpLink = LastIpLink;
            this.Location = Location;
            // DeviceId is a string and is distinct from the numeric Id above. The two are set
            // independently, and nothing here ties one to the other.
            this.DeviceId = DeviceId;
        }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets Os
        /// </summary>
        [DataMember(Name = "Os", EmitDefaultValue = false)]
        public string Os { get; set; }

        /// <summary>
        /// Gets or Sets Model
        /// </summary>
        [DataMember(Name = "Model", EmitDefaultValue = false)]
        public string Model { get; set; }

        /// <summary>
        /// Gets or Sets Manufacturer
        /// </summary>
        [DataMember(Name = "Manufacturer", EmitDefaultValue = false)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or Sets DeviceName
        /// </summary>
        [DataMember(Name = "DeviceName", EmitDefaultValue = false)]
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or Sets AppVersion
        /// </summary>
        [DataMember(Name = "AppVersion", EmitDefaultValue = false)]
        public string AppVersion { get; set; }

        /// <summary>
        /// Gets or Sets App
        /// </summary>
        [DataMember(Name = "App", EmitDefaultValue = false)]
        public string App { get; set; }

        /// <summary>
        /// Gets or Sets AppIcon
        /// </summary>
        [DataMember(Name = "AppIcon", EmitDefaultValue = false)]
        public string AppIcon { get; set; }

        /// <summary>
        /// Gets or Sets LastIp
        /// </summary>
        [DataMember(Name = "LastIp", EmitDefaultValue = false)]
        public string LastIp { get; set; }

        /// <summary>
        /// Gets or Sets LastIpLink
        /// </summary>
        [DataMember(Name = "LastIpLink", EmitDefaultValue = false)]
        public string LastIpLink { get; set; }

        /// <summary>
        /// Gets or Sets Location
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }

        /// <summary>
        /// Gets or Sets AppId
        /// </summary>
        [DataMember(Name = "AppId", EmitDefaultValue = false)]
        public int AppId { get; set; }

        /// <summary>
        /// Gets or Sets DeviceId
        /// </summary>
        [DataMember(Name = "DeviceId", EmitDefaultValue = false)]
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name = "Created", EmitDefaultValue = false)]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or Sets LastActive
        /// </summary>
        [DataMember(Name = "LastActive", EmitDefaultValue = false)]
        public DateTime LastActive { get; set; }

        /// <summary>
        /// Gets or Sets IsCurrent
        /// </summary>
        [DataMember(Name = "IsCurrent", EmitDefaultValue = false)]
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Gets or Sets CanDelete
        /// </summary>
        [DataMember(Name = "CanDelete", EmitDefaultValue = false)]
        public bool CanDelete { get; set; }

    }

}
