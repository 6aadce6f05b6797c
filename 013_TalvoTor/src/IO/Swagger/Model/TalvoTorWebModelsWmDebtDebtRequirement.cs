using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtDebtRequirement
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtDebtRequirement {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtRequirement" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtDebtRequirement() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtDebtRequirement" /> class.
        /// </summary>
        /// <param name="Code">Code.</param>
        /// <param name="Text">Text.</param>
        /// <param name="Details">Details.</param>
        /// <param name="ResolutionUrl">ResolutionUrl.</param>
        /// <param name="ResolutionInnerUrl">ResolutionInnerUrl.</param>
        public TalvoTorWebModelsWmDebtDebtRequirement(int Code = default(int), string Text = null, string Details = null, string ResolutionUrl = null, string ResolutionInnerUrl = null) {
            // A zero Code is skipped, so it reads the same as no code at all. Because
            // EmitDefaultValue=false, a Code of 0 is never serialized, and a receiver cannot tell
            // 0 from an absent field.
            if (Code != 0)
                this.Code = Code;
            // String fields are copied as given, null included. A null value is omitted on output
            // because of EmitDefaultValue=false.
            this.Text = Text;
            this.Details = Details;
            this.ResolutionUrl = ResolutionUrl;
            this.ResolutionInnerUrl = ResolutionInnerUrl;
        }
        
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public int Code { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Details
        /// </summary>
        [DataMember(Name="Details", EmitDefaultValue=false)]
        public string Details { get; set; }

        /// <summary>
        /// Gets or Sets ResolutionUrl
        /// </summary>
        [DataMember(Name="ResolutionUrl", EmitDefaultValue=false)]
        public string ResolutionUrl { get; set; }

        /// <summary>
        /// Gets or Sets ResolutionInnerUrl
        /// </summary>
        [DataMember(Name="ResolutionInnerUrl", EmitDefaultValue=false)]
        public string ResolutionInnerUrl { get; set; }
    }
}
