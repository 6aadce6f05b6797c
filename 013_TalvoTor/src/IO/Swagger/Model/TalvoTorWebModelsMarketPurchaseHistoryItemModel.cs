using System;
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
    /// Property names are the MessagePack keys, and any zero, null or DateTime.MinValue value is
    /// left out of the output.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketPurchaseHistoryItemModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseHistoryItemModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketPurchaseHistoryItemModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseHistoryItemModel" /> class.
        /// </summary>
        /// <param name="ImageUrl">ImageUrl.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Created">Created.</param>
        /// <param name="GoodId">GoodId.</param>
        /// <param name="GoodType">GoodType.</param>
        /// <param name="SellerId">SellerId.</param>
        /// <param name="Price">Price.</param>
        /// <param name="GoodName">GoodName.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="SellerName">SellerName.</param>
        public TalvoTorWebModelsMarketPurchaseHistoryItemModel (string ImageUrl = default (string), int Id = default (int), System.DateTime Created = default (System.DateTime), int GoodId = default (int), int GoodType = default (int), int SellerId = default (int), decimal Price = default (decimal), string GoodName = default (string), string FromPurse = default (string), string SellerName = default (string)) {
            // An Id of 0 is not copied and not sent, so a history item missing Id on the wire
            // reads back as 0.
            if (Id != default (int)) {
                this.Id = Id;
            }
            // DateTime.MinValue, which is default(DateTime), is skipped and dropped on output, so
            // a missing Created date reads back as MinValue.
            if(Created != default(System.DateTime)) {
                this.Created = Created;
            }
            if (GoodId != default (int)) {
                this.GoodId = GoodId;
            }
            if (GoodType != default (int)) {
                this.GoodType = GoodType;
            }
            if (SellerId != default (int)) {
                this.SellerId = SellerId;
            }
            // Any zero price, 0m or 0.00m alike, is skipped because decimal equality ignores
            // scale; free items therefore carry no Price field.
            if(Price != default(decimal)) {
                this.Price = Price;
            }
            // Strings pass through unchanged, including null and the empty string; only null is
            // dropped from the output.
            this.ImageUrl = ImageUrl;
            this.GoodName = GoodName;
            this.FromPurse = FromPurse;
            this.SellerName = SellerName;
        }

        /// <summary>
        /// Gets or Sets ImageUrl
        /// </summary>
        [DataMember(Name = "ImageUrl", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }
        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name = "Created", EmitDefaultValue = false)]
        public System.DateTime Created { get; set; }
        /// <summary>
        /// Gets or Sets GoodId
        /// </summary>
        [DataMember(Name = "GoodId", EmitDefaultValue = false)]
        public int GoodId { get; set; }
        /// <summary>
        /// Gets or Sets GoodType
        /// </summary>
        [DataMember(Name = "GoodType", EmitDefaultValue = false)]
        public int GoodType { get; set; }
        /// <summary>
        /// Gets or Sets SellerId
        /// </summary>
        [DataMember(Name = "SellerId", EmitDefaultValue = false)]
        public int SellerId { get; set; }
        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
        /// <summary>
        /// Gets or Sets GoodName
        /// </summary>
        [DataMember(Name = "GoodName", EmitDefaultValue = false)]
        public string GoodName { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name = "FromPurse", EmitDefaultValue = false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets SellerName
        /// </summary>
        [DataMember(Name = "SellerName", EmitDefaultValue = false)]
        public string SellerName { get; set; }
    }
}
