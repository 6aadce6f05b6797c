using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketGoodPriceModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodPriceModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPriceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodPriceModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPriceModel" /> class.
        /// </summary>
        /// <param name="Currency">Currency.</param>
        /// <param name="Price">Price.</param>
        public TalvoTorWebModelsMarketGoodPriceModel(string Currency = default, decimal Price = default)
        {
            // A Price of exactly 0 is left out of the JSON, so a free item arrives with no Price
            // field, and a reader must default it to 0. Decimal keeps amounts such as 0.1 exact,
            // where double would round them.
            if (Price != default )
                this.Price = Price;
            // Currency is stored as given, with no check of its format.
            this.Currency = Currency;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
    }
}
