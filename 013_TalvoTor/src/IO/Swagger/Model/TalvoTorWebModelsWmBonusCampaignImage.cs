using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmBonusCampaignImage
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmBonusCampaignImage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCampaignImage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmBonusCampaignImage()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCampaignImage" /> class.
        /// </summary>
        /// <param name="Large">Large.</param>
        /// <param name="Medium">Medium.</param>
        /// <param name="Mini">Mini.</param>
        /// <param name="Small">Small.</param>
        /// <param name="Thumb">Thumb.</param>
        /// <param name="Tiny">Tiny.</param>
        public TalvoTorWebModelsWmBonusCampaignImage(string Large = null, string Medium = null, string Mini = null, string Small = null, string Thumb = null, string Tiny = null)
        {
            // All six image members are strings assigned without checks. Any of them may be null,
            // and each null one is dropped from the output on its own.
            this.Large = Large;
            this.Medium = Medium;
            this.Mini = Mini;
            this.Small = Small;
            this.Thumb = Thumb;
            this.Tiny = Tiny;
        }
        
        /// <summary>
        /// Gets or Sets Large
        /// </summary>
        [DataMember(Name="Large", EmitDefaultValue=false)]
        public string Large { get; set; }
        /// <summary>
        /// Gets or Sets Medium
        /// </summary>
        [DataMember(Name="Medium", EmitDefaultValue=false)]
        public string Medium { get; set; }
        /// <summary>
        /// Gets or Sets Mini
        /// </summary>
        [DataMember(Name="Mini", EmitDefaultValue=false)]
        public string Mini { get; set; }
        /// <summary>
        /// Gets or Sets Small
        /// </summary>
        [DataMember(Name="Small", EmitDefaultValue=false)]
        public string Small { get; set; }
        /// <summary>
        /// Gets or Sets Thumb
        /// </summary>
        [DataMember(Name="Thumb", EmitDefaultValue=false)]
        public string Thumb { get; set; }
        /// <summary>
        /// Gets or Sets Tiny
        /// </summary>
        [DataMember(Name="Tiny", EmitDefaultValue=false)]
        public string Tiny { get; set; }
    }
}
