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
    /// TalvoTorWebModelsMarketGoodInfoStatisticsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodInfoStatisticsModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodInfoStatisticsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodInfoStatisticsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodInfoStatisticsModel" /> class.
        /// </summary>
        /// <param name="Sells">Sells.</param>
        /// <param name="Returns">Returns.</param>
        /// <param name="GoodResponses">GoodResponses.</param>
        /// <param name="BadResponses">BadResponses.</param>
        public TalvoTorWebModelsMarketGoodInfoStatisticsModel(int Sells = default, int Returns = default, int GoodResponses = default, int BadResponses = default)
        {
            // Each counter skips zero, and zero is also the starting value, so a new product with
            // no sales, returns or responses serializes with none of these four fields. A reader
            // must treat each missing counter as 0.
            if (Sells != default )
                this.Sells = Sells;
            if (Returns != default )
                this.Returns = Returns;
            if (GoodResponses != default )
                this.GoodResponses = GoodResponses;
            // Nothing here checks the counters against each other, for example Returns against
            // Sells, or keeps them non-negative; the values pass through as given.
            if (BadResponses != default )
                this.BadResponses = BadResponses;
        }

        /// <summary>
        /// Gets or Sets Sells
        /// </summary>
        [DataMember(Name = "Sells", EmitDefaultValue = false)]
        public int Sells { get; set; }

        /// <summary>
        /// Gets or Sets Returns
        /// </summary>
        [DataMember(Name = "Returns", EmitDefaultValue = false)]
        public int Returns { get; set; }

        /// <summary>
        /// Gets or Sets GoodResponses
        /// </summary>
        [DataMember(Name = "GoodResponses", EmitDefaultValue = false)]
        public int GoodResponses { get; set; }

        /// <summary>
        /// Gets or Sets BadResponses
        /// </summary>
        [DataMember(Name = "BadResponses", EmitDefaultValue = false)]
        public int BadResponses { get; set; }
    }
}
