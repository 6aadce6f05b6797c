/*
 * Holds a fee quote: two decimal amounts, a pay currency string and a free-text details string.
 * PayAmount and WmAmount are independent numbers with no conversion between them here. Each is
 * left out of JSON when it is 0m, so a zero fee reads as an absent field.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.CardTopupMethodFee
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardCardTopupMethodFee {
        /// <summary>
        /// Json.NET calls this and then fills properties, so each fee field is set only if the JSON
        /// supplies it.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardCardTopupMethodFee() {
            
        }
        /// <summary>
        /// Example: new X(PayAmount: 1.5m, PayCurrency: "EUR") leaves WmAmount at 0m and Details
        /// null, so the JSON carries only PayAmount and PayCurrency.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCardTopupMethodFee(decimal PayAmount = default(decimal), decimal WmAmount = default(decimal), string PayCurrency = default(string), string Details = default(string)) {
            this.PayAmount = PayAmount;
            this.WmAmount = WmAmount;
            this.PayCurrency = PayCurrency;
            this.Details = Details;
        }
        
        /// <summary>
        /// Gets or Sets PayAmount
        /// </summary>
        [DataMember(Name="PayAmount", EmitDefaultValue=false)]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// Gets or Sets WmAmount
        /// </summary>
        [DataMember(Name="WmAmount", EmitDefaultValue=false)]
        public decimal WmAmount { get; set; }

        /// <summary>
        /// Gets or Sets PayCurrency
        /// </summary>
        [DataMember(Name="PayCurrency", EmitDefaultValue=false)]
        public string PayCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Details
        /// </summary>
        [DataMember(Name="Details", EmitDefaultValue=false)]
        public string Details { get; set; }
    }
}
