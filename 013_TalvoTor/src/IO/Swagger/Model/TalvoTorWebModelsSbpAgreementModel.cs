using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// An agreement text given as HTML. It is stored exactly as received.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpAgreementModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpAgreementModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpAgreementModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpAgreementModel" /> class.
        /// </summary>
        /// <param name="HtmlText">HtmlText.</param>
        public TalvoTorWebModelsSbpAgreementModel(string HtmlText = default(string)) {
            // A null text is left out of the serialized output.
            this.HtmlText = HtmlText;
        }
        
        /// <summary>
        /// Gets or Sets HtmlText
        /// </summary>
        [DataMember(Name="HtmlText", EmitDefaultValue=false)]
        public string HtmlText { get; set; }
    }
}
