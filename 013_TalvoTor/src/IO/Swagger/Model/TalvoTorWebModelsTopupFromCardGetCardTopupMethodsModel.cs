/*
 * Carries a Number string, a decimal Amount and a CardCurrency string for serialization. An Amount
 * of 0m and null strings are omitted from JSON, so an amount of zero cannot be told apart from no
 * amount.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.GetCardTopupMethodsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel {
        /// <summary>
        /// Json.NET uses this constructor, then sets each property from the matching JSON name.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel() {
            
        }
        /// <summary>
        /// Any subset can be given by name. For example, new X(Amount: 25m, CardCurrency: "EUR")
        /// leaves Number null, so Number does not appear in the output.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel(string Number = default(string), decimal Amount = default(decimal), string CardCurrency = default(string)) {
            this.Number = Number;
            this.Amount = Amount;
            this.CardCurrency = CardCurrency;
        }
        
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets CardCurrency
        /// </summary>
        [DataMember(Name="CardCurrency", EmitDefaultValue=false)]
        public string CardCurrency { get; set; }
    }
}
