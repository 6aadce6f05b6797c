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
    /// TalvoTorWebModelsMarketGoodStatisticsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodStatisticsModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodStatisticsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodStatisticsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodStatisticsModel" /> class.
        /// </summary>
        /// <param name="Sells">Sells.</param>
        /// <param name="Returns">Returns.</param>
        /// <param name="GoodResponses">GoodResponses.</param>
        /// <param name="BadResponses">BadResponses.</param>
        public TalvoTorWebModelsMarketGoodStatisticsModel(int Sells = default, int Returns = default, int GoodResponses = default, int BadResponses = default)
        {
            // Zero counters are skipped and then omitted from the JSON, so a product with no
            // activity serializes to an object with none of the four fields. A reader must default
            // each missing field to 0.
            if (Sells != default )
                this.Sells = Sells;
            if (Returns != default )
                this.Returns = Returns;
            if (GoodResponses != default )
                this.GoodResponses = GoodResponses;
            // The counters are stored as given, with no check that Returns stays within Sells or
            // that any value is non-negative.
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
