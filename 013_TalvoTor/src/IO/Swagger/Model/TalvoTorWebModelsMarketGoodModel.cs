using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    /// TalvoTorWebModelsMarketGoodModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="SectionId">SectionId.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Url">Url.</param>
        /// <param name="WebSiteProductUrl">WebSiteProductUrl.</param>
        /// <param name="Description">Description.</param>
        /// <param name="AdditionalDescription">AdditionalDescription.</param>
        /// <param name="PropGoods">PropGoods.</param>
        /// <param name="AvailableCount">AvailableCount.</param>
        /// <param name="Type">Type.</param>
        /// <param name="Collection">Collection.</param>
        /// <param name="ImageUrl">ImageUrl.</param>
        /// <param name="OptionsCheck">OptionsCheck.</param>
        /// <param name="Prices">Prices.</param>
        /// <param name="TextInfo">TextInfo.</param>
        /// <param name="FileInfo">FileInfo.</param>
        /// <param name="DiscountInfo">DiscountInfo.</param>
        /// <param name="Statistics">Statistics.</param>
        /// <param name="Seller">Seller.</param>
        /// <param name="Previews">Previews.</param>
        /// <param name="PricesUnit">PricesUnit.</param>
        /// <param name="Options">Options.</param>
        /// <param name="Units">Units.</param>
        public TalvoTorWebModelsMarketGoodModel(int Id = default, int SectionId = default, string Name = default, string Url = default, string WebSiteProductUrl = default, string Description = default, string AdditionalDescription = default, string PropGoods = default, string AvailableCount = default, string Type = default, string Collection = default, string ImageUrl = default, int OptionsCheck = default, List<TalvoTorWebModelsMarketGoodPriceModel> Prices = default, TalvoTorWebModelsMarketGoodTextInfoModel TextInfo = default, TalvoTorWebModelsMarketGoodFileInfoModel FileInfo = default, List<TalvoTorWebModelsMarketDiscountInfoModel> DiscountInfo = default, TalvoTorWebModelsMarketGoodInfoStatisticsModel Statistics = default, TalvoTorWebModelsMarketGoodInfoSellerModel Seller = default, List<TalvoTorWebModelsMarketGoodPreviewModel> Previews = default, TalvoTorWebModelsMarketGoodPricesUnitModel PricesUnit = default, List<TalvoTorWebModelsMarketGoodOptionModel> Options = default, TalvoTorWebModelsMarketGoodUnitsModel Units = default)
        {
            // Id, SectionId and OptionsCheck are the value-type arguments, and each skips zero. A
            // zero is also what an omitted argument leaves, and EmitDefaultValue false then drops
            // it from the JSON, so 0 is never sent for any of the three.
            if (Id != default )
                this.Id = Id;
            if (SectionId != default )
                this.SectionId = SectionId;
            // OptionsCheck is an int, not a bool, so any nonzero value is kept as given. Only 0 is
            // dropped from the output.
            if (OptionsCheck != default )
                this.OptionsCheck = OptionsCheck;
            // The reference arguments are all assigned with no null check or copy. Each nested
            // model or list keeps the caller's instance, and each null is left out of the JSON, so
            // a reader must null-check Prices, Options, Previews and the other nested parts before
            // use.
            this.Name = Name;
            this.Url = Url;
            this.WebSiteProductUrl = WebSiteProductUrl;
            this.Description = Description;
            this.AdditionalDescription = AdditionalDescription;
            this.PropGoods = PropGoods;
            // AvailableCount is a string, not a number, so it is passed through without parsing or
            // range checks, and callers must parse it themselves.
            this.AvailableCount = AvailableCount;
            this.Type = Type;
            this.Collection = Collection;
            this.ImageUrl = ImageUrl;
            // Prices is a list of one entry per currency model. Nothing here prevents two entries
            // with the same Currency, and nothing checks the list against PricesUnit or Units.
            this.Prices = Prices;
            this.TextInfo = TextInfo;
            this.FileInfo = FileInfo;
            // DiscountInfo is a list, so several discount tiers can be attached. An empty list is
            // still written to the JSON; only null is omitted.
            this.DiscountInfo = DiscountInfo;
            this.Statistics = Statistics;
            this.Seller = Seller;
            this.Previews = Previews;
            this.PricesUnit = PricesUnit;
            // Options and OptionsCheck are set independently, so a nonzero OptionsCheck may come
            // with a null or empty Options list.
            this.Options = Options;
            this.Units = Units;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets SectionId
        /// </summary>
        [DataMember(Name = "SectionId", EmitDefaultValue = false)]
        public int SectionId { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets WebSiteProductUrl
        /// </summary>
        [DataMember(Name = "WebSiteProductUrl", EmitDefaultValue = false)]
        public string WebSiteProductUrl { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets AdditionalDescription
        /// </summary>
        [DataMember(Name = "AdditionalDescription", EmitDefaultValue = false)]
        public string AdditionalDescription { get; set; }

        /// <summary>
        /// Gets or Sets PropGoods
        /// </summary>
        [DataMember(Name = "PropGoods", EmitDefaultValue = false)]
        public string PropGoods { get; set; }

        /// <summary>
        /// Gets or Sets AvailableCount
        /// </summary>
        [DataMember(Name = "AvailableCount", EmitDefaultValue = false)]
        public string AvailableCount { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets Collection
        /// </summary>
        [DataMember(Name = "Collection", EmitDefaultValue = false)]
        public string Collection { get; set; }

        /// <summary>
        /// Gets or Sets ImageUrl
        /// </summary>
        [DataMember(Name = "ImageUrl", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets OptionsCheck
        /// </summary>
        [DataMember(Name = "OptionsCheck", EmitDefaultValue = false)]
        public int OptionsCheck { get; set; }

        /// <summary>
        /// Gets or Sets Prices
        /// </summary>
        [DataMember(Name = "Prices", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketGoodPriceModel> Prices { get; set; }

        /// <summary>
        /// Gets or Sets TextInfo
        /// </summary>
        [DataMember(Name = "TextInfo", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodTextInfoModel TextInfo { get; set; }

        /// <summary>
        /// Gets or Sets FileInfo
        /// </summary>
        [DataMember(Name = "FileInfo", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodFileInfoModel FileInfo { get; set; }

        /// <summary>
        /// Gets or Sets DiscountInfo
        /// </summary>
        [DataMember(Name = "DiscountInfo", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketDiscountInfoModel> DiscountInfo { get; set; }

        /// <summary>
        /// Gets or Sets Statistics
        /// </summary>
        [DataMember(Name = "Statistics", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodInfoStatisticsModel Statistics { get; set; }

        /// <summary>
        /// Gets or Sets Seller
        /// </summary>
        [DataMember(Name = "Seller", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodInfoSellerModel Seller { get; set; }

        /// <summary>
        /// Gets or Sets Previews
        /// </summary>
        [DataMember(Name = "Previews", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketGoodPreviewModel> Previews { get; set; }

        /// <summary>
        /// Gets or Sets PricesUnit
        /// </summary>
        [DataMember(Name = "PricesUnit", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodPricesUnitModel PricesUnit { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketGoodOptionModel> Options { get; set; }

        /// <summary>
        /// Gets or Sets Units
        /// </summary>
        [DataMember(Name = "Units", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketGoodUnitsModel Units { get; set; }

        /// <summary>
        /// Seller's description of the good, as HTML text
        /// </summary>
        [DataMember(Name = "Comment", EmitDefaultValue = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Price of the good in Bitcoin (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceBitcoin", EmitDefaultValue = false)]
        public decimal PriceBitcoin { get; set; }

        /// <summary>
        /// Price of the good in Blackcoin (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceBlackcoin", EmitDefaultValue = false)]
        public decimal PriceBlackcoin { get; set; }

        /// <summary>
        /// Price of the good in Dash (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceDash", EmitDefaultValue = false)]
        public decimal PriceDash { get; set; }

        /// <summary>
        /// Price of the good in Ethereum (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceEthereum", EmitDefaultValue = false)]
        public decimal PriceEthereum { get; set; }

        /// <summary>
        /// Price of the good in Ifludac (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceIfludac", EmitDefaultValue = false)]
        public decimal PriceIfludac { get; set; }

        /// <summary>
        /// Price of the good in Kladcoin (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceKladcoin", EmitDefaultValue = false)]
        public decimal PriceKladcoin { get; set; }

        /// <summary>
        /// Price of the good in Matrixcoin (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceMatrixcoin", EmitDefaultValue = false)]
        public decimal PriceMatrixcoin { get; set; }

        /// <summary>
        /// Price of the good in Nexium (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceNexium", EmitDefaultValue = false)]
        public decimal PriceNexium { get; set; }

        /// <summary>
        /// Price of the good in Rightcoin (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceRightcoin", EmitDefaultValue = false)]
        public decimal PriceRightcoin { get; set; }

        /// <summary>
        /// Price of the good in Wmbtc (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmbtc", EmitDefaultValue = false)]
        public decimal PriceWmbtc { get; set; }

        /// <summary>
        /// Price of the good in Wmbst (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmbst", EmitDefaultValue = false)]
        public decimal PriceWmbst { get; set; }

        /// <summary>
        /// Price of the good in Wmusdb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmusdb", EmitDefaultValue = false)]
        public decimal PriceWmusdb { get; set; }

        /// <summary>
        /// Price of the good in Wmeurb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmeurb", EmitDefaultValue = false)]
        public decimal PriceWmeurb { get; set; }

        /// <summary>
        /// Price of the good in Wmrubb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmrubb", EmitDefaultValue = false)]
        public decimal PriceWmrubb { get; set; }

        /// <summary>
        /// Price of the good in Wmzwdb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmzwdb", EmitDefaultValue = false)]
        public decimal PriceWmzwdb { get; set; }

        /// <summary>
        /// Price of the good in Wmuahb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmuahb", EmitDefaultValue = false)]
        public decimal PriceWmuahb { get; set; }

        /// <summary>
        /// Price of the good in Wmbcbb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmbcbb", EmitDefaultValue = false)]
        public decimal PriceWmbcbb { get; set; }

        /// <summary>
        /// Price of the good in Wmbelb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmbelb", EmitDefaultValue = false)]
        public decimal PriceWmbelb { get; set; }

        /// <summary>
        /// Price of the good in Wmgbpb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmgbpb", EmitDefaultValue = false)]
        public decimal PriceWmgbpb { get; set; }

        /// <summary>
        /// Price of the good in Wmsamp (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmsamp", EmitDefaultValue = false)]
        public decimal PriceWmsamp { get; set; }

        /// <summary>
        /// Price of the good in Wmuzsb (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmuzsb", EmitDefaultValue = false)]
        public decimal PriceWmuzsb { get; set; }

        /// <summary>
        /// Price of the good in Wmvendist (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmvendist", EmitDefaultValue = false)]
        public decimal PriceWmvendist { get; set; }

        /// <summary>
        /// Price of the good in WmWLG (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmWLG", EmitDefaultValue = false)]
        public decimal PriceWmWLG { get; set; }

        /// <summary>
        /// Price of the good in WmWMPOINT (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmWMPOINT", EmitDefaultValue = false)]
        public decimal PriceWmWMPOINT { get; set; }

        /// <summary>
        /// Price of the good in WmWMX (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmWMX", EmitDefaultValue = false)]
        public decimal PriceWmWMX { get; set; }

        /// <summary>
        /// Price of the good in WmWMZ (0 when not sold for it)
        /// </summary>
        [DataMember(Name = "PriceWmWMZ", EmitDefaultValue = false)]
        public decimal PriceWmWMZ { get; set; }
    }
}
