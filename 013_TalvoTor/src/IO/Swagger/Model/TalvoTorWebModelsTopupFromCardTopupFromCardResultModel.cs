/*
 * Holds a decimal PayAmount, a RedirectRequired flag, a RedirectUrl, a ReturnUrl and an
 * HtmlComment string. The flag and the URLs are set independently, and none is derived from
 * another. A false flag equals default(bool) and is omitted from JSON, so a reader sees
 * RedirectRequired only when it is true.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.TopupFromCardResultModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardTopupFromCardResultModel {
        /// <summary>
        /// Json.NET calls this constructor, so a body without RedirectRequired deserializes it as
        /// false.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardTopupFromCardResultModel() {
            
        }
        /// <summary>
        /// Example: new X(RedirectRequired: false) with a non-null RedirectUrl serializes
        /// RedirectUrl but not RedirectRequired, because false is the bool default.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardTopupFromCardResultModel(decimal PayAmount = default(decimal), string RedirectUrl = default(string), bool RedirectRequired = default(bool), string HtmlComment = default(string), string ReturnUrl = default(string)) {
            this.PayAmount = PayAmount;
            this.RedirectUrl = RedirectUrl;
            this.RedirectRequired = RedirectRequired;
            this.HtmlComment = HtmlComment;
            this.ReturnUrl = ReturnUrl;
        }
        
        /// <summary>
        /// Gets or Sets PayAmount
        /// </summary>
        [DataMember(Name="PayAmount", EmitDefaultValue=false)]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [DataMember(Name="RedirectUrl", EmitDefaultValue=false)]
        public string RedirectUrl { get; set; }

        /// <summary>
        /// Gets or Sets RedirectRequired
        /// </summary>
        [DataMember(Name="RedirectRequired", EmitDefaultValue=false)]
        public bool RedirectRequired { get; set; }

        /// <summary>
        /// Gets or Sets HtmlComment
        /// </summary>
        [DataMember(Name="HtmlComment", EmitDefaultValue=false)]
        public string HtmlComment { get; set; }

        /// <summary>
        /// Gets or Sets ReturnUrl
        /// </summary>
        [DataMember(Name="ReturnUrl", EmitDefaultValue=false)]
        public string ReturnUrl { get; set; }
    }
}
