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
    /// Property names are the MessagePack keys, and any zero, false or null member is left out of
    /// the output.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSectionRowModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionRowModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSectionRowModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionRowModel" /> class.
        /// </summary>
        /// <param name="RowNo">RowNo.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="ImageUrl">ImageUrl.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="HasDiscount">HasDiscount.</param>
        /// <param name="IsGiftCard">IsGiftCard.</param>
        /// <param name="Price">Price.</param>
        /// <param name="PartnerRewardPercent">PartnerRewardPercent.</param>
        /// <param name="SellerRating">SellerRating.</param>
        /// <param name="Summpay">Summpay.</param>
        /// <param name="SellerId">SellerId.</param>
        /// <param name="SellerName">SellerName.</param>
        /// <param name="Statistics">Statistics.</param>
        public TalvoTorWebModelsMarketSectionRowModel (int RowNo = default (int), int Id = default (int), string Name = default (string), string ImageUrl = default (string), string Currency = default (string), bool HasDiscount = default (bool), bool IsGiftCard = default (bool), decimal Price = default (decimal), decimal PartnerRewardPercent = default (decimal), decimal SellerRating = default (decimal), decimal Summpay = default (decimal), int SellerId = default (int), string SellerName = default (string), TalvoTorWebModelsMarketGoodStatisticsModel Statistics = default (TalvoTorWebModelsMarketGoodStatisticsModel)) {
            if (RowNo != default (int)) {
                this.RowNo = RowNo;
            }
            if (Id != default (int)) {
                this.Id = Id;
            }
            // A false flag is skipped and not sent, so a reader sees false both when the field was
            // absent and when it was false.
            if (HasDiscount != default (bool)) {
                this.HasDiscount = HasDiscount;
            }
            if (IsGiftCard != default (bool)) {
                this.IsGiftCard = IsGiftCard;
            }
            // Price, PartnerRewardPercent, SellerRating and Summpay follow the same rule: any
            // decimal equal to 0, whatever its scale such as 0.00, is dropped.
            if(Price != default(decimal)) {
                this.Price = Price;
            }
            if(PartnerRewardPercent != default(decimal)) {
                this.PartnerRewardPercent = PartnerRewardPercent;
            }
            if(SellerRating != default(decimal)) {
                this.SellerRating = SellerRating;
            }
            if(Summpay != default(decimal)) {
                this.Summpay = Summpay;
            }
            if (SellerId != default (int)) {
                this.SellerId = SellerId;
            }
            // Strings and Statistics are stored as given; a null value is omitted on output.
            this.Name = Name;
            this.ImageUrl = ImageUrl;
            this.Currency = Currency;
            this.SellerName = SellerName;
            this.Statistics = Statistics;
        }

        /// <summary>
        /// Gets or Sets RowNo
        /// </summary>
        [DataMember(Name = "RowNo", EmitDefaultValue = false)]
        public int RowNo { get; set; }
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
        /// Gets or Sets ImageUrl
        /// </summary>
        [DataMember(Name = "ImageUrl", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }
        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }
        /// <summary>
        /// Gets or Sets HasDiscount
        /// </summary>
        [DataMember(Name = "HasDiscount", EmitDefaultValue = false)]
        public bool HasDiscount { get; set; }
        /// <summary>
        /// Gets or Sets IsGiftCard
        /// </summary>
        [DataMember(Name = "IsGiftCard", EmitDefaultValue = false)]
        public bool IsGiftCard { get; set; }
        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
        /// <summary>
        /// Gets or Sets PartnerRewardPercent
        /// </summary>
        [DataMember(Name = "PartnerRewardPercent", EmitDefaultValue = false)]
        public decimal PartnerRewardPercent { get; set; }
        /// <summary>
        /// Gets or Sets SellerRating
        /// </summary>
        [DataMember(Name = "SellerRating", EmitDefaultValue = false)]
        public decimal SellerRating { get; set; }
        /// <summary>
        /// Gets or Sets Summpay
        /// </summary>
        [DataMember(Name = "Summpay", EmitDefaultValue = false)]
        public decimal Summpay { get; set; }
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
        /// Gets or Sets Statistics
        /// </summary>
        [DataMember(Name = "Statistics", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodStatisticsModel Statistics { get; set; }
    }
}
