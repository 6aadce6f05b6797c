/*
 * Maps one card currency string to a list of nullable integer currency ids plus a decimal minimum
 * and maximum amount. Because the list element type is int?, a JSON array can hold null entries,
 * and these deserialize as null instead of failing. Zero bounds and a null list are dropped from
 * JSON output.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.CurrencyByCardModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardCurrencyByCardModel {
        /// <summary>
        /// Deserialization enters here, so a missing MaxAmount ends up 0m, the same as an explicit
        /// zero.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardCurrencyByCardModel() {
            
        }
        /// <summary>
        /// WmCurrencies is stored as the same List instance that was passed in. A caller that
        /// mutates that list afterwards changes this object too.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCurrencyByCardModel(string CardCurrency = default(string), List<int?> WmCurrencies = default(List<int?>), decimal MinAmount = default(decimal), decimal MaxAmount = default(decimal)) {
            this.CardCurrency = CardCurrency;
            this.WmCurrencies = WmCurrencies;
            this.MinAmount = MinAmount;
            this.MaxAmount = MaxAmount;
        }
        
        /// <summary>
        /// Gets or Sets CardCurrency
        /// </summary>
        [DataMember(Name="CardCurrency", EmitDefaultValue=false)]
        public string CardCurrency { get; set; }

        /// <summary>
        /// Gets or Sets WmCurrencies
        /// </summary>
        [DataMember(Name="WmCurrencies", EmitDefaultValue=false)]
        public List<int?> WmCurrencies { get; set; }

        /// <summary>
        /// Gets or Sets MinAmount
        /// </summary>
        [DataMember(Name="MinAmount", EmitDefaultValue=false)]
        public decimal MinAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxAmount
        /// </summary>
        [DataMember(Name="MaxAmount", EmitDefaultValue=false)]
        public decimal MaxAmount { get; set; }
    }
}
