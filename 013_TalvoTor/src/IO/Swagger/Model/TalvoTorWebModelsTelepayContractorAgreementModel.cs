using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayContractorAgreementModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayContractorAgreementModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayContractorAgreementModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayContractorAgreementModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayContractorAgreementModel" /> class.
        /// </summary>
        /// <param name="Title">Заголовок.</param>
        /// <param name="Url">Ссылка.</param>
        /// <param name="HtmlText">HtmlText.</param>
        /// <param name="DefaultChecked">Признак того, что соглашение должно быть отмечено по умолчанию.</param>
        public TalvoTorWebModelsTelepayContractorAgreementModel(string Title = default(string), string Url = default(string), string HtmlText = default(string), bool DefaultChecked = default(bool))
        {
			// Only true is stored; false is the default and is dropped from output, which reads
			// the same as an absent field.
			if (DefaultChecked != default(bool)) { 
				this.DefaultChecked = DefaultChecked;
			}
			// Strings are stored without checks. HtmlText is kept as given, with no escaping or
			// sanitizing in this model.
			this.Title = Title;
			this.Url = Url;
			this.HtmlText = HtmlText;
        }
        
        /// <summary>
        /// Заголовок
        /// </summary>
        /// <value>Заголовок</value>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// Ссылка
        /// </summary>
        /// <value>Ссылка</value>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets HtmlText
        /// </summary>
        [DataMember(Name="HtmlText", EmitDefaultValue=false)]
        public string HtmlText { get; set; }

        /// <summary>
        /// Признак того, что соглашение должно быть отмечено по умолчанию
        /// </summary>
        /// <value>Признак того, что соглашение должно быть отмечено по умолчанию</value>
        [DataMember(Name="DefaultChecked", EmitDefaultValue=false)]
        public bool DefaultChecked { get; set; }
    }
}
