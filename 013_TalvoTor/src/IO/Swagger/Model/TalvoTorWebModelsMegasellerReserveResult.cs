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
    public class TalvoTorWebModelsMegasellerReserveResult
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerReserveResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerReserveResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerReserveResult" /> class.
        /// </summary>
        /// <param name="Reserve">Reserve.</param>
        /// <param name="Coupon">Coupon.</param>
        public TalvoTorWebModelsMegasellerReserveResult(TalvoTorWebModelsMegasellerReserveModel Reserve = null, TalvoTorWebModelsMegasellerCouponModel Coupon = null)
        {
            // Both parts are stored as given. Either can be null, and a null part is left out of
            // JSON output.
            this.Reserve = Reserve;
            // Coupon carries a nested Campaign, which in turn can carry a Place.
            this.Coupon = Coupon;
        }

        /// <summary>
        /// Gets or Sets Reserve
        /// </summary>
        [DataMember(Name="Reserve", EmitDefaultValue=false)]
        public TalvoTorWebModelsMegasellerReserveModel Reserve { get; set; }

        /// <summary>
        /// Gets or Sets Coupon
        /// </summary>
        [DataMember(Name="Coupon", EmitDefaultValue=false)]
        public TalvoTorWebModelsMegasellerCouponModel Coupon { get; set; }
    }
}
