/*
 * Bundles a top-up limit: two integer ids, two string codes, a decimal Min and Max, and a list of
 * per-currency entries, each with its own Iso code and bounds. The outer Min and Max are separate
 * values from the entries' MinAmount and MaxAmount, and nothing here derives one from the other.
 * Every member is a plain settable property, serialized under its DataMember name.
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
    /// TalvoTorWeb.Models.TopupFromCard.CardTopupLimit
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardCardTopupLimit {
        /// <summary>
        /// Json.NET deserializes through here. A JSON array under CardCurrencies becomes a new
        /// List, while a missing one leaves the property null rather than empty.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardCardTopupLimit() {
            
        }
        /// <summary>
        /// CardCurrencies keeps the very list object passed in, so the caller and this instance
        /// share it and changes made by either are seen by both.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCardTopupLimit(int WmCurrencyId = default(int), int PseudoPurseSystemId = default(int), string PseudoPurseType = default(string), string CardCurrency = default(string), decimal Min = default(decimal), decimal Max = default(decimal), List<TalvoTorWebModelsTopupFromCardCardCurrencyModel> CardCurrencies = default(List<TalvoTorWebModelsTopupFromCardCardCurrencyModel>)) {
            this.WmCurrencyId = WmCurrencyId;
            this.PseudoPurseSystemId = PseudoPurseSystemId;
            this.PseudoPurseType = PseudoPurseType;
            this.CardCurrency = CardCurrency;
            this.Min = Min;
            this.Max = Max;
            // A null list and an empty list behave differently on output. Null is omitted, while
            // an empty list is not its type's default and is written as [].
            this.CardCurrencies = CardCurrencies;
        }
        
        /// <summary>
        /// Gets or Sets WmCurrencyId
        /// </summary>
        [DataMember(Name="WmCurrencyId", EmitDefaultValue=false)]
        public int WmCurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets PseudoPurseSystemId
        /// </summary>
        [DataMember(Name="PseudoPurseSystemId", EmitDefaultValue=false)]
        public int PseudoPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets PseudoPurseType
        /// </summary>
        [DataMember(Name="PseudoPurseType", EmitDefaultValue=false)]
        public string PseudoPurseType { get; set; }

        /// <summary>
        /// Gets or Sets CardCurrency
        /// </summary>
        [DataMember(Name="CardCurrency", EmitDefaultValue=false)]
        public string CardCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Min
        /// </summary>
        [DataMember(Name="Min", EmitDefaultValue=false)]
        public decimal Min { get; set; }

        /// <summary>
        /// Gets or Sets Max
        /// </summary>
        [DataMember(Name="Max", EmitDefaultValue=false)]
        public decimal Max { get; set; }

        /// <summary>
        /// Gets or Sets CardCurrencies
        /// </summary>
        [DataMember(Name="CardCurrencies", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTopupFromCardCardCurrencyModel> CardCurrencies { get; set; }
    }
}
