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
    public class TalvoTorWebModelsMegasellerCouponModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCouponModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerCouponModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCouponModel" /> class.
        /// </summary>
        /// <param name="PriceCurrency">PriceCurrency.</param>
        /// <param name="Promocode">Promocode.</param>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="CampaignId">CampaignId (default to 0).</param>
        /// <param name="CreatedAt">CreatedAt (default to 0001-01-01T00:00:00).</param>
        /// <param name="Activated">Activated (default to false).</param>
        /// <param name="ActivationDate">ActivationDate.</param>
        /// <param name="Type">Type.</param>
        /// <param name="ReservedAt">ReservedAt (default to 0001-01-01T00:00:00).</param>
        /// <param name="ExpirationDate">ExpirationDate.</param>
        /// <param name="ProductId">ProductId.</param>
        /// <param name="Price">Price (default to 0).</param>
        /// <param name="Encoded">Encoded.</param>
        /// <param name="RedirectUrl">RedirectUrl.</param>
        /// <param name="Campaign">Campaign.</param>
        public TalvoTorWebModelsMegasellerCouponModel(string PriceCurrency = null, string Promocode = null, int Id = 0, int CampaignId = 0, DateTime CreatedAt = default(DateTime), bool Activated = false, DateTime? ActivationDate = default(DateTime?), string Type = null, DateTime ReservedAt = default(DateTime), DateTime? ExpirationDate = default(DateTime?), string ProductId = null, decimal Price = 0m, string Encoded = null, string RedirectUrl = null, TalvoTorWebModelsMegasellerCampaignModel Campaign = null)
        {
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Id 0 is left at the default and omitted from JSON, like the other value-type
                // fields in this class.
                this.Id = Id;
            }
            // use default value if no "CampaignId" provided
            if (CampaignId != 0)
            {
                // CampaignId 0 is omitted from output even when the nested Campaign object is set.
                this.CampaignId = CampaignId;
            }
            // use default value if no "CreatedAt" provided
            if (CreatedAt != default(DateTime))
            {
                // CreatedAt equal to 0001-01-01T00:00:00 is indistinguishable from a missing date
                // and is not emitted.
                this.CreatedAt = CreatedAt;
            }
            // use default value if no "Activated" provided
            if (Activated)
            {
                // Only true is assigned, because false is already the default. Activated=false is
                // never written to JSON, so a missing key reads back as false.
                this.Activated = Activated;
            }
            // use default value if no "ReservedAt" provided
            if (ReservedAt != default(DateTime))
            {
                // ReservedAt is not nullable, so an unreserved coupon holds default(DateTime), and
                // that value is not emitted.
                this.ReservedAt = ReservedAt;
            }
            // use default value if no "Price" provided
            if (Price != decimal.Zero)
            {
                // Price 0m is skipped and is left out of JSON output.
                this.Price = Price;
            }
            this.PriceCurrency = PriceCurrency;
            this.Promocode = Promocode;
            // ActivationDate and ExpirationDate are nullable, so null means absent. Unlike
            // CreatedAt, 0001-01-01 is written out when it is set explicitly.
            this.ActivationDate = ActivationDate;
            this.Type = Type;
            this.ExpirationDate = ExpirationDate;
            this.ProductId = ProductId;
            this.Encoded = Encoded;
            this.RedirectUrl = RedirectUrl;
            // Campaign is stored by reference, and its Place is nested in turn.
            this.Campaign = Campaign;
        }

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
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets CampaignId
        /// </summary>
        [DataMember(Name="CampaignId", EmitDefaultValue=false)]
        public int CampaignId { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [DataMember(Name="CreatedAt", EmitDefaultValue=false)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets Activated
        /// </summary>
        [DataMember(Name="Activated", EmitDefaultValue=false)]
        public bool Activated { get; set; }

        /// <summary>
        /// Gets or Sets ActivationDate
        /// </summary>
        [DataMember(Name="ActivationDate", EmitDefaultValue=false)]
        public DateTime? ActivationDate { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets ReservedAt
        /// </summary>
        [DataMember(Name="ReservedAt", EmitDefaultValue=false)]
        public DateTime ReservedAt { get; set; }

        /// <summary>
        /// Gets or Sets ExpirationDate
        /// </summary>
        [DataMember(Name="ExpirationDate", EmitDefaultValue=false)]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or Sets ProductId
        /// </summary>
        [DataMember(Name="ProductId", EmitDefaultValue=false)]
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets Encoded
        /// </summary>
        [DataMember(Name="Encoded", EmitDefaultValue=false)]
        public string Encoded { get; set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [DataMember(Name="RedirectUrl", EmitDefaultValue=false)]
        public string RedirectUrl { get; set; }

        /// <summary>
        /// Gets or Sets Campaign
        /// </summary>
        [DataMember(Name="Campaign", EmitDefaultValue=false)]
        public TalvoTorWebModelsMegasellerCampaignModel Campaign { get; set; }
    }
}
