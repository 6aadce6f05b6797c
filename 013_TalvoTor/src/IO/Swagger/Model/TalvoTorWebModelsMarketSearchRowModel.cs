using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys, and zero numbers and null references are left out
    /// of the output.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSearchRowModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSearchRowModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSearchRowModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSearchRowModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Image">Image.</param>
        /// <param name="Url">Url.</param>
        /// <param name="SectionId">SectionId.</param>
        /// <param name="SellerId">SellerId.</param>
        /// <param name="SellerName">SellerName.</param>
        /// <param name="SalesForm">SalesForm.</param>
        /// <param name="Statistics">Statistics.</param>
        /// <param name="Prices">Prices.</param>
        /// <param name="SellerRating">SellerRating.</param>
        public TalvoTorWebModelsMarketSearchRowModel (int Id = default (int), string Name = default (string), string Description = default (string), string Image = default (string), string Url = default (string), int SectionId = default (int), int SellerId = default (int), string SellerName = default (string), string SalesForm = default (string), TalvoTorWebModelsMarketStatisticsModel Statistics = default (TalvoTorWebModelsMarketStatisticsModel), List<TalvoTorWebModelsMarketGoodPriceModel> Prices = default (List<TalvoTorWebModelsMarketGoodPriceModel>), decimal SellerRating = default (decimal)) {
            // Ids of 0 are skipped here and omitted on output, so readers get 0 for any id that
            // was absent.
            if (Id != default (int)) {
                this.Id = Id;
            }
            if (SectionId != default (int)) {
                this.SectionId = SectionId;
            }
            if (SellerId != default (int)) {
                this.SellerId = SellerId;
            }
            // A SellerRating of 0, including 0.00, is skipped and not sent, so "no rating" and
            // "rated zero" look the same on the wire.
            if(SellerRating != default(decimal)) {
                this.SellerRating = SellerRating;
            }
            this.Name = Name;
            this.Description = Description;
            this.Image = Image;
            this.Url = Url;
            this.SellerName = SellerName;
            this.SalesForm = SalesForm;
            // Statistics and Prices are stored by reference, not copied; a null value is omitted,
            // while an empty Prices list is still written.
            this.Statistics = Statistics;
            this.Prices = Prices;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name = "Image", EmitDefaultValue = false)]
        public string Image { get; set; }
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }
        /// <summary>
        /// Gets or Sets SectionId
        /// </summary>
        [DataMember(Name = "SectionId", EmitDefaultValue = false)]
        public int SectionId { get; set; }
        /// <summary>
        /// Gets or Sets SellerId
        /// </summary>
        [DataMember(Name = "SellerId", EmitDefaultValue = false)]
        public int SellerId { get; set; }
        /// <summary>
        /// Gets or Sets SellerName
        /// </summary>
        [DataMember(Name = "SellerName", EmitDefaultValue = false)]
        public string SellerName { get; set; }
        /// <summary>
        /// Gets or Sets SalesForm
        /// </summary>
        [DataMember(Name = "SalesForm", EmitDefaultValue = false)]
        public string SalesForm { get; set; }
        /// <summary>
        /// Gets or Sets Statistics
        /// </summary>
        [DataMember(Name = "Statistics", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketStatisticsModel Statistics { get; set; }
        /// <summary>
        /// Gets or Sets Prices
        /// </summary>
        [DataMember(Name = "Prices", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketGoodPriceModel> Prices { get; set; }
        /// <summary>
        /// Gets or Sets SellerRating
        /// </summary>
        [DataMember(Name = "SellerRating", EmitDefaultValue = false)]
        public decimal SellerRating { get; set; }
    }
}
