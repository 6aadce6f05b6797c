using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmBonusCampaign
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmBonusCampaign
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCampaign" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmBonusCampaign()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCampaign" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="PublicId">PublicId.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Status">Status.</param>
        /// <param name="DiscountDescription">DiscountDescription.</param>
        /// <param name="DiscountAmount">DiscountAmount.</param>
        /// <param name="DateStart">DateStart.</param>
        /// <param name="DateEnd">DateEnd.</param>
        /// <param name="Category">Category.</param>
        /// <param name="Image">Image.</param>
        /// <param name="StoreTargetUrl">StoreTargetUrl.</param>
        /// <param name="DetailsReferUrl">DetailsReferUrl.</param>
        /// <param name="OriginUrl">OriginUrl.</param>
        public TalvoTorWebModelsWmBonusCampaign(string Name = null, string PublicId = null, string Description = null, string Status = null, string DiscountDescription = null, decimal DiscountAmount = default(decimal), DateTime DateStart = default(DateTime), DateTime DateEnd = default(DateTime), TalvoTorWebModelsWmBonusCategory Category = null, TalvoTorWebModelsWmBonusCampaignImage Image = null, string StoreTargetUrl = null, string DetailsReferUrl = null, string OriginUrl = null)
        {
            // A DiscountAmount of exactly 0m is treated as absent. A campaign with a genuine zero
            // discount has no DiscountAmount in its output, and readers see the decimal default,
            // 0.
            if (DiscountAmount != default(decimal))
            {
                this.DiscountAmount = DiscountAmount;
            }
            // DateStart and DateEnd use default(DateTime) as "not set". An unset date stays at
            // 0001-01-01 and is omitted when serialized.
            if (DateStart != default(DateTime))
            {
                this.DateStart = DateStart;
            }
            // No ordering check between DateStart and DateEnd is made here. Either date may be set
            // without the other.
            if (DateEnd != default(DateTime))
            {
                this.DateEnd = DateEnd;
            }
            // The remaining members are references or strings and are stored as passed, including
            // null.
            this.Name = Name;
            this.PublicId = PublicId;
            this.Description = Description;
            this.Status = Status;
            this.DiscountDescription = DiscountDescription;
            // Category and Image are kept by reference, so later changes to the passed objects
            // show through this campaign.
            this.Category = Category;
            this.Image = Image;
            this.StoreTargetUrl = StoreTargetUrl;
            this.DetailsReferUrl = DetailsReferUrl;
            this.OriginUrl = OriginUrl;
        }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets PublicId
        /// </summary>
        [DataMember(Name="PublicId", EmitDefaultValue=false)]
        public string PublicId { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public string Status { get; set; }
        /// <summary>
        /// Gets or Sets DiscountDescription
        /// </summary>
        [DataMember(Name="DiscountDescription", EmitDefaultValue=false)]
        public string DiscountDescription { get; set; }
        /// <summary>
        /// Gets or Sets DiscountAmount
        /// </summary>
        [DataMember(Name="DiscountAmount", EmitDefaultValue=false)]
        public decimal DiscountAmount { get; set; }
        /// <summary>
        /// Gets or Sets DateStart
        /// </summary>
        [DataMember(Name="DateStart", EmitDefaultValue=false)]
        public DateTime DateStart { get; set; }
        /// <summary>
        /// Gets or Sets DateEnd
        /// </summary>
        [DataMember(Name="DateEnd", EmitDefaultValue=false)]
        public DateTime DateEnd { get; set; }
        /// <summary>
        /// Gets or Sets Category
        /// </summary>
        [DataMember(Name="Category", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmBonusCategory Category { get; set; }
        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name="Image", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmBonusCampaignImage Image { get; set; }
        /// <summary>
        /// Gets or Sets StoreTargetUrl
        /// </summary>
        [DataMember(Name="StoreTargetUrl", EmitDefaultValue=false)]
        public string StoreTargetUrl { get; set; }
        /// <summary>
        /// Gets or Sets DetailsReferUrl
        /// </summary>
        [DataMember(Name="DetailsReferUrl", EmitDefaultValue=false)]
        public string DetailsReferUrl { get; set; }
        /// <summary>
        /// Gets or Sets OriginUrl
        /// </summary>
        [DataMember(Name="OriginUrl", EmitDefaultValue=false)]
        public string OriginUrl { get; set; }
    }
}
