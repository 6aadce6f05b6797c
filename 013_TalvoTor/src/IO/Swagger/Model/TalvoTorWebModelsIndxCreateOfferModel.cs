using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// New offer to buy or sell. IsBuy false, meaning sell, is omitted on output like any other
    /// default, so the receiver must read a missing IsBuy as false. A zero Count or Price is also
    /// omitted.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxCreateOfferModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxCreateOfferModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxCreateOfferModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxCreateOfferModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxCreateOfferModel(int Count = default(int), bool IsAnonymous = default(bool), bool IsBuy = default(bool), decimal Price = default(decimal))
        {
            // Each check skips only a default that the property already holds.
            if(Count != 0)
                this.Count = Count;
            if(IsAnonymous != default(bool))
                this.IsAnonymous = IsAnonymous;
            if(IsBuy != default(bool))
                this.IsBuy = IsBuy;
            if(Price != 0)
                this.Price = Price;
        }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets IsAnonymous
        /// </summary>
        [DataMember(Name = "IsAnonymous", EmitDefaultValue = false)]
        public bool IsAnonymous { get; set; }

        /// <summary>
        /// Gets or Sets IsBuy
        /// </summary>
        [DataMember(Name = "IsBuy", EmitDefaultValue = false)]
        public bool IsBuy { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }
    }
}
