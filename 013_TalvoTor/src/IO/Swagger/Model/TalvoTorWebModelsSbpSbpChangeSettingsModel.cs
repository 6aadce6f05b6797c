using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that turns fast-transfer payments on or off.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpSbpChangeSettingsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpChangeSettingsModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpSbpChangeSettingsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpChangeSettingsModel" /> class.
        /// </summary>
        /// <param name="IsEnabled">IsEnabled.</param>
        public TalvoTorWebModelsSbpSbpChangeSettingsModel(bool IsEnabled = default(bool)) {
            // With EmitDefaultValue=false an IsEnabled of false is never serialized, so a request
            // to turn the feature off goes out with no IsEnabled field, and it reads back as
            // false.
            if(IsEnabled != default(bool))
            {
                this.IsEnabled = IsEnabled;
            }
        }
        
        /// <summary>
        /// Gets or Sets IsEnabled
        /// </summary>
        [DataMember(Name="IsEnabled", EmitDefaultValue=false)]
        public bool IsEnabled { get; set; }
    }
}
