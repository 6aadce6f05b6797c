using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Result of a price calculation. Price, Amount and Commission are decimals, each omitted from
    /// JSON when zero. A result with no commission therefore has no Commission key, and a reader
    /// sees 0. A zero Count and a null Currency are omitted too.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsMarketCalculatePriceResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCalculatePriceResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketCalculatePriceResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCalculatePriceResult" /> class.
        /// </summary>
        /// <param name="Price">Price.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Commission">Commission.</param>
        /// <param name="Count">Count.</param>
        /// <param name="Currency">Currency.</param>
        public TalvoTorWebModelsMarketCalculatePriceResult(decimal Price = default(decimal), decimal Amount = default(decimal), decimal Commission = default(decimal), int Count = default(int), string Currency = default(string))
        {
                // Each zero below, including 0.00m, is skipped; the properties already hold 0.
                if (Price != default(decimal))
                {
                    this.Price = Price;
                }
                if (Amount != default(decimal))
                {
                    this.Amount = Amount;
                }
                // A zero Commission is skipped here and never written to JSON.
                if (Commission != default(decimal))
                {
                    this.Commission = Commission;
                }
                if (Count != default(int))
                {
                    this.Count = Count;
                }
                // Currency is stored as given, null included.
                this.Currency = Currency;
        }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Commission
        /// </summary>
        [DataMember(Name="Commission", EmitDefaultValue=false)]
        public decimal Commission { get; set; }
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
    }
}
