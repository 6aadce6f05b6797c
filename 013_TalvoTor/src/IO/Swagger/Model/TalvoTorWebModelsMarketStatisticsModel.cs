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
    public class TalvoTorWebModelsMarketStatisticsModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketStatisticsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketStatisticsModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketStatisticsModel" /> class.
        /// </summary>
        /// <param name="Sells">Sells (default to 0).</param>
        /// <param name="Returns">Returns (default to 0).</param>
        /// <param name="GoodResponses">GoodResponses (default to 0).</param>
        /// <param name="BadResponses">BadResponses (default to 0).</param>
        public TalvoTorWebModelsMarketStatisticsModel(int Sells = 0, int Returns = 0, int GoodResponses = 0, int BadResponses = 0)
        {
            // use default value if no "Sells" provided
            if (Sells != 0)
            {
                // A zero argument is skipped, which leaves the property at its own default of 0.
                // The result is the same either way, so passing 0 and leaving the argument out
                // cannot be told apart.
                this.Sells = Sells;
            }
            // use default value if no "Returns" provided
            if (Returns != 0)
            {
                // Returns follows the same rule: with EmitDefaultValue=false, a value of 0 is left
                // out of JSON output rather than written as 0.
                this.Returns = Returns;
            }
            // use default value if no "GoodResponses" provided
            if (GoodResponses != 0)
            {
                // A reader of the JSON sees GoodResponses only when it is non-zero. A missing key
                // reads back as 0.
                this.GoodResponses = GoodResponses;
            }
            // use default value if no "BadResponses" provided
            if (BadResponses != 0)
            {
                // BadResponses behaves the same way. A statistics object with all four counts at 0
                // serializes to an empty JSON object.
                this.BadResponses = BadResponses;
            }
        }

        /// <summary>
        /// Gets or Sets Sells
        /// </summary>
        [DataMember(Name="Sells", EmitDefaultValue=false)]
        public int Sells { get; set; }

        /// <summary>
        /// Gets or Sets Returns
        /// </summary>
        [DataMember(Name="Returns", EmitDefaultValue=false)]
        public int Returns { get; set; }

        /// <summary>
        /// Gets or Sets GoodResponses
        /// </summary>
        [DataMember(Name="GoodResponses", EmitDefaultValue=false)]
        public int GoodResponses { get; set; }

        /// <summary>
        /// Gets or Sets BadResponses
        /// </summary>
        [DataMember(Name="BadResponses", EmitDefaultValue=false)]
        public int BadResponses { get; set; }
    }
}
