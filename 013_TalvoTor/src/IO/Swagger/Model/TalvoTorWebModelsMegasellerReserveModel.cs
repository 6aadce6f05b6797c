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
    public class TalvoTorWebModelsMegasellerReserveModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerReserveModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerReserveModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerReserveModel" /> class.
        /// </summary>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="CampaignId">CampaignId (default to 0).</param>
        /// <param name="ProductId">ProductId (default to 0).</param>
        /// <param name="Price">Price (default to 0).</param>
        public TalvoTorWebModelsMegasellerReserveModel(int Id = 0, int CampaignId = 0, int ProductId = 0, decimal Price = 0m)
        {
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Each zero argument is skipped and left at the default of 0, and a zero is never
                // emitted to JSON.
                this.Id = Id;
            }
            // use default value if no "CampaignId" provided
            if (CampaignId != 0)
            {
                // CampaignId 0 is dropped from output.
                this.CampaignId = CampaignId;
            }
            // use default value if no "ProductId" provided
            if (ProductId != 0)
            {
                // Here ProductId is an int, while the coupon model holds ProductId as a string.
                this.ProductId = ProductId;
            }
            // use default value if no "Price" provided
            if (Price != decimal.Zero)
            {
                // Price 0m is dropped from output, so a free reservation has no Price key.
                this.Price = Price;
            }
        }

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
        /// Gets or Sets ProductId
        /// </summary>
        [DataMember(Name="ProductId", EmitDefaultValue=false)]
        public int ProductId { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }
    }
}
