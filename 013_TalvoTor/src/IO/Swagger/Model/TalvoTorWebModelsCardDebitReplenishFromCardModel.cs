using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// ReplenishFromCardModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardDebitReplenishFromCardModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitReplenishFromCardModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardDebitReplenishFromCardModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitReplenishFromCardModel" /> class.
        /// </summary>
        /// <param name="Number">Number.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="ExpiryMonth">ExpiryMonth.</param>
        /// <param name="ExpiryYear">ExpiryYear.</param>
        public TalvoTorWebModelsCardDebitReplenishFromCardModel(string Number = null, decimal Amount = default(decimal), string Purse = null, int SystemId = default(int), string ExpiryMonth = null, string ExpiryYear = null)
        {
            // Same rule as the other models: null strings and zero numbers are skipped, and they
            // are left out of serialization.
            if (Number != null)
                this.Number = Number;
            // An Amount of 0m is dropped. A replenishment with no amount is sent without an Amount
            // field at all.
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (Purse != null)
                this.Purse = Purse;
            if (SystemId != default(int))
                this.SystemId = SystemId;
            // The expiry values are strings and are not validated here. A month such as "13"
            // passes through unchanged.
            if (ExpiryMonth != null)
                this.ExpiryMonth = ExpiryMonth;
            if (ExpiryYear != null)
                this.ExpiryYear = ExpiryYear;
        }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "Number", EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name = "Purse", EmitDefaultValue = false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name = "SystemId", EmitDefaultValue = false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryMonth
        /// </summary>
        [DataMember(Name = "ExpiryMonth", EmitDefaultValue = false)]
        public string ExpiryMonth { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryYear
        /// </summary>
        [DataMember(Name = "ExpiryYear", EmitDefaultValue = false)]
        public string ExpiryYear { get; set; }
    }
}
