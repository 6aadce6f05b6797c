using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// OrderableCardType
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardsOrderableCardType {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardsOrderableCardType" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardsOrderableCardType() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardsOrderableCardType" /> class.
        /// </summary>
        /// <param name="CardTypeId">CardTypeId.</param>
        /// <param name="CardName">CardName.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="WmCurrency">WmCurrency.</param>
        /// <param name="Url">Url.</param>
        /// <param name="IssueTariff">IssueTariff.</param>
        /// <param name="MinAmount">MinAmount.</param>
        /// <param name="MaxAmount">MaxAmount.</param>
        /// <param name="Commission">Commission.</param>
        public TalvoTorWebModelsCardsOrderableCardType(int CardTypeId = default(int), string CardName = null, string Description = null, string Currency = null, string WmCurrency = null, string Url = null, decimal IssueTariff = default(decimal), decimal MinAmount = default(decimal), decimal MaxAmount = default(decimal), decimal Commission = default(decimal))
        {
            // A CardTypeId of 0 is skipped and not emitted.
            if (CardTypeId != default(int))
                this.CardTypeId = CardTypeId;
            
            // Tariff, amount limits and Commission of 0m are all left out of the output. A free
            // card issue shows up as a missing IssueTariff.
            if (IssueTariff != default(decimal))
                this.IssueTariff = IssueTariff;
            if (MinAmount != default(decimal))
                this.MinAmount = MinAmount;
            // MinAmount and MaxAmount are stored independently of each other. Nothing here checks
            // that MinAmount <= MaxAmount.
            if (MaxAmount != default(decimal))
                this.MaxAmount = MaxAmount;
            if (Commission != default(decimal))
                this.Commission = Commission;
            
            // The string fields are copied as given, null included. Null ones are not serialized.
            this.CardName = CardName;
            this.Description = Description;
            this.Currency = Currency;
            this.WmCurrency = WmCurrency;
            this.Url = Url;
        }

        /// <summary>
        /// Gets or Sets CardTypeId
        /// </summary>
        [DataMember(Name = "CardTypeId", EmitDefaultValue = false)]
        public int CardTypeId { get; set; }

        /// <summary>
        /// Gets or Sets CardName
        /// </summary>
        [DataMember(Name = "CardName", EmitDefaultValue = false)]
        public string CardName { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets WmCurrency
        /// </summary>
        [DataMember(Name = "WmCurrency", EmitDefaultValue = false)]
        public string WmCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets IssueTariff
        /// </summary>
        [DataMember(Name = "IssueTariff", EmitDefaultValue = false)]
        public decimal IssueTariff { get; set; }

        /// <summary>
        /// Gets or Sets MinAmount
        /// </summary>
        [DataMember(Name = "MinAmount", EmitDefaultValue = false)]
        public decimal MinAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxAmount
        /// </summary>
        [DataMember(Name = "MaxAmount", EmitDefaultValue = false)]
        public decimal MaxAmount { get; set; }

        /// <summary>
        /// Gets or Sets Commission
        /// </summary>
        [DataMember(Name = "Commission", EmitDefaultValue = false)]
        public decimal Commission { get; set; }
    }
}
