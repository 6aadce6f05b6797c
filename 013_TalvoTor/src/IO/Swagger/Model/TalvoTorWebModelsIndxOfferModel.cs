using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Offer entry with direction, count and price. Default values, false and 0, are left out when
    /// serialized.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxOfferModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxOfferModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxOfferModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxOfferModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxOfferModel(bool IsBuy = default(bool), int Notes = default(int), decimal Price = default(decimal))
        {
            // Skipped defaults match the initial property values.
            if(IsBuy != default(bool))
                this.IsBuy = IsBuy;
            if(Notes != 0)
                this.Notes = Notes;
            if(Price != 0)
                this.Price = Price;
        }

        /// <summary>
        /// Gets or Sets IsBuy
        /// </summary>
        [DataMember(Name = "IsBuy", EmitDefaultValue = false)]
        public bool IsBuy { get; set; }

        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name = "Notes", EmitDefaultValue = false)]
        public int Notes { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
    }
}
