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
    /// TalvoTorWebModelsMarketDiscountModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketDiscountModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketDiscountModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketDiscountModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketDiscountModel" /> class.
        /// </summary>
        /// <param name="GoodId">GoodId.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="Discount">Discount.</param>
        public TalvoTorWebModelsMarketDiscountModel(int GoodId = default, string Currency = default, TalvoTorWebModelsMarketUserDiscountInfoModel Discount = default)
        {
            // A GoodId of 0 leaves the property at 0, which is also the value it has when the
            // argument is omitted, and EmitDefaultValue false then drops it from the JSON. A
            // product id of 0 therefore cannot be sent in this contract.
            if (GoodId != default )
                this.GoodId = GoodId;
            // Reference members are copied with no null check, so a null Currency or Discount
            // stays null and is omitted when serialized, not written as a JSON null.
            this.Currency = Currency;
            this.Discount = Discount;
        }

        /// <summary>
        /// Gets or Sets GoodId
        /// </summary>
        [DataMember(Name = "GoodId", EmitDefaultValue = false)]
        public int GoodId { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets Discount
        /// </summary>
        [DataMember(Name = "Discount", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketUserDiscountInfoModel Discount { get; set; }
    }
}
