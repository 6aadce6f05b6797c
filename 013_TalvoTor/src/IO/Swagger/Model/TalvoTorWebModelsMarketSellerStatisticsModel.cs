using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys; counts of 0 and a rating equal to 0 are left out of
    /// the output.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSellerStatisticsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSellerStatisticsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSellerStatisticsModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSellerStatisticsModel" /> class.
        /// </summary>
        /// <param name="Rating">Rating.</param>
        /// <param name="Goods">Goods.</param>
        /// <param name="Sells">Sells.</param>
        /// <param name="Returns">Returns.</param>
        /// <param name="GoodResponses">GoodResponses.</param>
        /// <param name="BadResponses">BadResponses.</param>
        public TalvoTorWebModelsMarketSellerStatisticsModel (decimal Rating = default (decimal), int Goods = default (int), int Sells = default (int), int Returns = default (int), int GoodResponses = default (int), int BadResponses = default (int)) {
            // A Rating of 0.00 equals the decimal default and is skipped, so a zero rating is
            // never sent.
            if(Rating != default(decimal)) {
                this.Rating = Rating;
            }
            // Zero counts are skipped one by one, so any mix of present and absent counts can
            // arrive, and each absent count reads back as 0.
            if (Goods != default (int)) {
                this.Goods = Goods;
            }
            if (Sells != default (int)) {
                this.Sells = Sells;
            }
            if (Returns != default (int)) {
                this.Returns = Returns;
            }
            if (GoodResponses != default (int)) {
                this.GoodResponses = GoodResponses;
            }
            if (BadResponses != default (int)) {
                this.BadResponses = BadResponses;
            }
        }

        /// <summary>
        /// Gets or Sets Rating
        /// </summary>
        [DataMember(Name = "Rating", EmitDefaultValue = false)]
        public decimal Rating { get; set; }
        /// <summary>
        /// Gets or Sets Goods
        /// </summary>
        [DataMember(Name = "Goods", EmitDefaultValue = false)]
        public int Goods { get; set; }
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
