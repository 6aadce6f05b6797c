using System;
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
    public class TalvoTorWebModelsMegasellerCampaignModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCampaignModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerCampaignModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCampaignModel" /> class.
        /// </summary>
        /// <param name="Price">Price (default to 0).</param>
        /// <param name="PriceCurrency">PriceCurrency.</param>
        /// <param name="Promocode">Promocode.</param>
        /// <param name="CouponType">CouponType.</param>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="CategoryId">CategoryId (default to 0).</param>
        /// <param name="UserImageUrl">UserImageUrl.</param>
        /// <param name="BigImageUrl">BigImageUrl.</param>
        /// <param name="CreatedAt">CreatedAt (default to 0001-01-01T00:00:00).</param>
        /// <param name="DateBegin">DateBegin (default to 0001-01-01T00:00:00).</param>
        /// <param name="DateEnd">DateEnd (default to 0001-01-01T00:00:00).</param>
        /// <param name="CouponDateEnd">CouponDateEnd (default to 0001-01-01T00:00:00).</param>
        /// <param name="Name">Name.</param>
        /// <param name="ExtraDescription">ExtraDescription.</param>
        /// <param name="Discount">Discount (default to 0).</param>
        /// <param name="CouponNumber">CouponNumber.</param>
        /// <param name="CouponLimitPerUser">CouponLimitPerUser.</param>
        /// <param name="CouponValidityDays">CouponValidityDays.</param>
        /// <param name="Place">Place.</param>
        /// <param name="MetaTitle">MetaTitle.</param>
        /// <param name="MetaDescription">MetaDescription.</param>
        /// <param name="MetaKeywords">MetaKeywords.</param>
        public TalvoTorWebModelsMegasellerCampaignModel(decimal Price = 0m, string PriceCurrency = null, string Promocode = null, string CouponType = null, int Id = 0, int CategoryId = 0, string UserImageUrl = null, string BigImageUrl = null, DateTime CreatedAt = default(DateTime), DateTime DateBegin = default(DateTime), DateTime DateEnd = default(DateTime), DateTime CouponDateEnd = default(DateTime), string Name = null, string ExtraDescription = null, double Discount = 0d, string CouponNumber = null, int? CouponLimitPerUser = default(int?), int? CouponValidityDays = default(int?), TalvoTorWebModelsMegasellerPlaceModel Place = null, string MetaTitle = null, string MetaDescription = null, string MetaKeywords = null)
        {
            // use default value if no "Price" provided
            if (Price != decimal.Zero)
            {
                // Price 0m is skipped and left at the default of 0m. Because
                // EmitDefaultValue=false, a zero price never reaches the JSON output.
                this.Price = Price;
            }
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Id 0 is omitted from output, so a new campaign without an Id sends no Id key.
                this.Id = Id;
            }
            // use default value if no "CategoryId" provided
            if (CategoryId != 0)
            {
                // CategoryId 0 is treated as absent when serialized.
                this.CategoryId = CategoryId;
            }
            // use default value if no "CreatedAt" provided
            if (CreatedAt != default(DateTime))
            {
                // The DateTime checks compare against default(DateTime), which is
                // 0001-01-01T00:00:00. A date equal to that value is skipped and is never emitted
                // to JSON.
                this.CreatedAt = CreatedAt;
            }
            // use default value if no "DateBegin" provided
            if (DateBegin != default(DateTime))
            {
                // DateBegin holds default(DateTime) unless a different date is passed. Because
                // DateTime is not nullable here, that value is the only way to express a missing
                // date.
                this.DateBegin = DateBegin;
            }
            // use default value if no "DateEnd" provided
            if (DateEnd != default(DateTime))
            {
                // DateEnd follows the same default(DateTime) rule as DateBegin.
                this.DateEnd = DateEnd;
            }
            // use default value if no "CouponDateEnd" provided
            if (CouponDateEnd != default(DateTime))
            {
                // CouponDateEnd is not nullable, unlike the int? coupon limits below, so a missing
                // date reads back as 0001-01-01.
                this.CouponDateEnd = CouponDateEnd;
            }
            // use default value if no "Discount" provided
            if (Discount != 0d)
            {
                // The double comparison treats both 0.0 and -0.0 as equal to 0d, so neither is
                // assigned and neither is emitted.
                this.Discount = Discount;
            }
            // From here on, every argument is assigned without a check. A null value is left out
            // of JSON output.
            this.PriceCurrency = PriceCurrency;
            this.Promocode = Promocode;
            this.CouponType = CouponType;
            this.UserImageUrl = UserImageUrl;
            this.BigImageUrl = BigImageUrl;
            this.Name = Name;
            this.ExtraDescription = ExtraDescription;
            this.CouponNumber = CouponNumber;
            // Being int?, CouponLimitPerUser keeps null apart from 0. A value of 0 is still
            // written, because only null is the default for a nullable property.
            this.CouponLimitPerUser = CouponLimitPerUser;
            // CouponValidityDays is also nullable, so 0 days is emitted while null is omitted.
            this.CouponValidityDays = CouponValidityDays;
            // Place is stored by reference, and Place holds a list of Metros.
            this.Place = Place;
            this.MetaTitle = MetaTitle;
            this.MetaDescription = MetaDescription;
            this.MetaKeywords = MetaKeywords;
        }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets PriceCurrency
        /// </summary>
        [DataMember(Name="PriceCurrency", EmitDefaultValue=false)]
        public string PriceCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Promocode
        /// </summary>
        [DataMember(Name="Promocode", EmitDefaultValue=false)]
        public string Promocode { get; set; }

        /// <summary>
        /// Gets or Sets CouponType
        /// </summary>
        [DataMember(Name="CouponType", EmitDefaultValue=false)]
        public string CouponType { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [DataMember(Name="CategoryId", EmitDefaultValue=false)]
        public int CategoryId { get; set; }

        /// <summary>
        /// Gets or Sets UserImageUrl
        /// </summary>
        [DataMember(Name="UserImageUrl", EmitDefaultValue=false)]
        public string UserImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets BigImageUrl
        /// </summary>
        [DataMember(Name="BigImageUrl", EmitDefaultValue=false)]
        public string BigImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [DataMember(Name="CreatedAt", EmitDefaultValue=false)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets DateBegin
        /// </summary>
        [DataMember(Name="DateBegin", EmitDefaultValue=false)]
        public DateTime DateBegin { get; set; }

        /// <summary>
        /// Gets or Sets DateEnd
        /// </summary>
        [DataMember(Name="DateEnd", EmitDefaultValue=false)]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// Gets or Sets CouponDateEnd
        /// </summary>
        [DataMember(Name="CouponDateEnd", EmitDefaultValue=false)]
        public DateTime CouponDateEnd { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets ExtraDescription
        /// </summary>
        [DataMember(Name="ExtraDescription", EmitDefaultValue=false)]
        public string ExtraDescription { get; set; }

        /// <summary>
        /// Gets or Sets Discount
        /// </summary>
        [DataMember(Name="Discount", EmitDefaultValue=false)]
        public double Discount { get; set; }

        /// <summary>
        /// Gets or Sets CouponNumber
        /// </summary>
        [DataMember(Name="CouponNumber", EmitDefaultValue=false)]
        public string CouponNumber { get; set; }

        /// <summary>
        /// Gets or Sets CouponLimitPerUser
        /// </summary>
        [DataMember(Name="CouponLimitPerUser", EmitDefaultValue=false)]
        public int? CouponLimitPerUser { get; set; }

        /// <summary>
        /// Gets or Sets CouponValidityDays
        /// </summary>
        [DataMember(Name="CouponValidityDays", EmitDefaultValue=false)]
        public int? CouponValidityDays { get; set; }

        /// <summary>
        /// Gets or Sets Place
        /// </summary>
        [DataMember(Name="Place", EmitDefaultValue=false)]
        public TalvoTorWebModelsMegasellerPlaceModel Place { get; set; }

        /// <summary>
        /// Gets or Sets MetaTitle
        /// </summary>
        [DataMember(Name="MetaTitle", EmitDefaultValue=false)]
        public string MetaTitle { get; set; }

        /// <summary>
        /// Gets or Sets MetaDescription
        /// </summary>
        [DataMember(Name="MetaDescription", EmitDefaultValue=false)]
        public string MetaDescription { get; set; }

        /// <summary>
        /// Gets or Sets MetaKeywords
        /// </summary>
        [DataMember(Name="MetaKeywords", EmitDefaultValue=false)]
        public string MetaKeywords { get; set; }
    }
}
