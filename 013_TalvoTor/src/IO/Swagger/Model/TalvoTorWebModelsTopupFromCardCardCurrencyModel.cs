/*
 * Describes one card currency by an Iso string plus a decimal minimum and maximum amount. The
 * constructor stores the bounds as given without comparing them. A bound of 0m counts as the
 * default and is left out of JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.CardCurrencyModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardCardCurrencyModel {
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardCardCurrencyModel() {
            
        }
        /// <summary>
        /// Example: Iso "EUR", MinAmount 10m and MaxAmount 0m serialize with Iso and MinAmount
        /// only, because the zero maximum equals default(decimal).
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCardCurrencyModel(string Iso = default(string), decimal MinAmount = default(decimal), decimal MaxAmount = default(decimal)) {
            this.Iso = Iso;
            this.MinAmount = MinAmount;
            this.MaxAmount = MaxAmount;
        }
        
        /// <summary>
        /// Gets or Sets Iso
        /// </summary>
        [DataMember(Name="Iso", EmitDefaultValue=false)]
        public string Iso { get; set; }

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
