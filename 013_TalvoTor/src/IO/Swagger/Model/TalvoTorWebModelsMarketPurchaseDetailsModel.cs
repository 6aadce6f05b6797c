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
    /// Property names act as MessagePack keys, and any zero, false, null or DateTime.MinValue
    /// member is left out of the output.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketPurchaseDetailsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketPurchaseDetailsModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseDetailsModel" /> class.
        /// </summary>
        /// <param name="File">File.</param>
        /// <param name="Text">Text.</param>
        /// <param name="Url">Url.</param>
        /// <param name="PlatiRuOrderId">PlatiRuOrderId.</param>
        /// <param name="StateDescription">StateDescription.</param>
        /// <param name="State">State.</param>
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
        public TalvoTorWebModelsMarketPurchaseDetailsModel (TalvoTorWebModelsMarketFilePurchaseModel File = default (TalvoTorWebModelsMarketFilePurchaseModel), string Text = default (string), TalvoTorWebModelsMarketUrlPurchaseModel Url = default (TalvoTorWebModelsMarketUrlPurchaseModel), long PlatiRuOrderId = default (long), string StateDescription = default (string), int State = default (int), string ImageUrl = default (string), int Id = default (int), System.DateTime Created = default (System.DateTime), int GoodId = default (int), int GoodType = default (int), int SellerId = default (int), decimal Price = default (decimal), string GoodName = default (string), string FromPurse = default (string), string SellerName = default (string)) {
            // A PlatiRuOrderId of 0 is never sent, so the receiver cannot tell "order 0" from "no
            // order".
            if (PlatiRuOrderId != default (long)) {
                this.PlatiRuOrderId = PlatiRuOrderId;
            }
            // A State of 0 is dropped on output, so a reader must treat an absent State as 0.
            if (State != default (int)) {
                this.State = State;
            }
            if (Id != default (int)) {
                this.Id = Id;
            }
            // default(DateTime) is DateTime.MinValue; that value is skipped here and left out when
            // serialized.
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
            // decimal equality ignores scale, so 0.00m also counts as default: a price of 0.00 is
            // skipped and never sent.
            if(Price != default(decimal)) {
                this.Price = Price;
            }
            // File and Url are stored by reference, not copied, so later changes to those objects
            // show up in this model.
            this.File = File;
            this.Text = Text;
            this.Url = Url;
            this.StateDescription = StateDescription;
            this.ImageUrl = ImageUrl;
            this.GoodName = GoodName;
            this.FromPurse = FromPurse;
            this.SellerName = SellerName;
        }

        /// <summary>
        /// Gets or Sets File
        /// </summary>
        [DataMember(Name = "File", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketFilePurchaseModel File { get; set; }
        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name = "Text", EmitDefaultValue = false)]
        public string Text { get; set; }
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketUrlPurchaseModel Url { get; set; }
        /// <summary>
        /// Gets or Sets PlatiRuOrderId
        /// </summary>
        [DataMember(Name = "PlatiRuOrderId", EmitDefaultValue = false)]
        public long PlatiRuOrderId { get; set; }
        /// <summary>
        /// Gets or Sets StateDescription
        /// </summary>
        [DataMember(Name = "StateDescription", EmitDefaultValue = false)]
        public string StateDescription { get; set; }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name = "State", EmitDefaultValue = false)]
        public int State { get; set; }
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
