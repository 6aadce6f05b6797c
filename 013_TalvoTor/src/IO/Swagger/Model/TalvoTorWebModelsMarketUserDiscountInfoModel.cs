using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketUserDiscountInfoModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketUserDiscountInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketUserDiscountInfoModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketUserDiscountInfoModel" /> class.
        /// </summary>
        /// <param name="Percent">Percent (default to 0).</param>
        /// <param name="Price">Price (default to 0).</param>
        /// <param name="TotalAmountWmz">TotalAmountWmz (default to 0).</param>
        public TalvoTorWebModelsMarketUserDiscountInfoModel(decimal Percent = 0m, decimal Price = 0m, decimal TotalAmountWmz = 0m)
        {
            // use default value if no "Percent" provided
            if (Percent != decimal.Zero)
            {
                // Decimal zero is skipped. It matches the property default, so 0m and a missing
                // argument give the same object, and neither is emitted to JSON.
                this.Percent = Percent;
            }
            // use default value if no "Price" provided
            if (Price != decimal.Zero)
            {
                // Price 0m is dropped from JSON output, so a free item has no Price key.
                this.Price = Price;
            }
            // use default value if no "TotalAmountWmz" provided
            if (TotalAmountWmz != decimal.Zero)
            {
                // TotalAmountWmz 0m is likewise omitted when serialized, and reads back as 0.
                this.TotalAmountWmz = TotalAmountWmz;
            }
        }

        /// <summary>
        /// Gets or Sets Percent
        /// </summary>
        [DataMember(Name="Percent", EmitDefaultValue=false)]
        public decimal Percent { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets TotalAmountWmz
        /// </summary>
        [DataMember(Name="TotalAmountWmz", EmitDefaultValue=false)]
        public decimal TotalAmountWmz { get; set; }
    }
}
