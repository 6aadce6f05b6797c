using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateLinkOptionsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateLinkOptionsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkOptionsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateLinkOptionsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkOptionsModel" /> class.
        /// </summary>
        /// <param name="MaxLinkCount">MaxLinkCount.</param>
        /// <param name="Themes">Themes.</param>
        public TalvoTorWebModelsWmDonateLinkOptionsModel(int MaxLinkCount = default(int), System.Collections.Generic.List<TalvoTorWebModelsWmDonateLinkOption> Themes = null) {
            // A MaxLinkCount of 0 is skipped and never emitted, so zero reads the same as unset.
            if (MaxLinkCount != 0)
                this.MaxLinkCount = MaxLinkCount;
            // The Themes list is stored by reference, and a null list is omitted from the output.
            this.Themes = Themes;
        }
        
        /// <summary>
        /// Gets or Sets MaxLinkCount
        /// </summary>
        [DataMember(Name="MaxLinkCount", EmitDefaultValue=false)]
        public int MaxLinkCount { get; set; }

        /// <summary>
        /// Gets or Sets Themes
        /// </summary>
        [DataMember(Name="Themes", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDonateLinkOption> Themes { get; set; }
    }
}
