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
    /// TalvoTorWebModelsMarketGoodUnitsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodUnitsModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodUnitsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodUnitsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodUnitsModel" /> class.
        /// </summary>
        /// <param name="Desc">Desc.</param>
        /// <param name="Price">Price.</param>
        public TalvoTorWebModelsMarketGoodUnitsModel(string Desc = default, decimal Price = default)
        {
            // A Price of 0 is left out of the JSON, so a reader must default a missing Price to 0.
            // Decimal keeps the exact value of amounts such as 0.01.
            if (Price != default )
                this.Price = Price;
            // Desc is stored as given, and a null Desc is omitted from the JSON.
            this.Desc = Desc;
        }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [DataMember(Name = "Desc", EmitDefaultValue = false)]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
    }
}
