using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Current fast-transfer settings, together with the agreements that go with making this the
    /// default.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpSbpSettingsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpSettingsModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpSbpSettingsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpSettingsModel" /> class.
        /// </summary>
        /// <param name="IsDefault">IsDefault.</param>
        /// <param name="IsEnabled">IsEnabled.</param>
        /// <param name="MakeDefaultAgreements">MakeDefaultAgreements.</param>
        public TalvoTorWebModelsSbpSbpSettingsModel(bool IsDefault = default(bool), bool IsEnabled = default(bool), List<TalvoTorWebModelsSbpAgreementModel> MakeDefaultAgreements = default(List<TalvoTorWebModelsSbpAgreementModel>)) {
            // False flags are skipped and not emitted, so a missing IsDefault or IsEnabled means
            // false.
            if(IsDefault != default(bool))
            {
                this.IsDefault = IsDefault;
            }
            if(IsEnabled != default(bool))
            {
                this.IsEnabled = IsEnabled;
            }
            // The list is stored by reference; a null list is left out of the output.
            this.MakeDefaultAgreements = MakeDefaultAgreements;
        }
        
        /// <summary>
        /// Gets or Sets IsDefault
        /// </summary>
        [DataMember(Name="IsDefault", EmitDefaultValue=false)]
        public bool IsDefault { get; set; }
        /// <summary>
        /// Gets or Sets IsEnabled
        /// </summary>
        [DataMember(Name="IsEnabled", EmitDefaultValue=false)]
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Gets or Sets MakeDefaultAgreements
        /// </summary>
        [DataMember(Name="MakeDefaultAgreements", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsSbpAgreementModel> MakeDefaultAgreements { get; set; }
    }
}
