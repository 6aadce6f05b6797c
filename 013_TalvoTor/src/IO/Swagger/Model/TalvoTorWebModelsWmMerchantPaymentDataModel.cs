using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Amounts are decimal, so values such as 10.05 stay exact. A value of 0 for Amount, Comiss,
    /// ComissSms or SystemId is omitted from the output, because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantPaymentDataModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDataModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantPaymentDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDataModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Comiss">Comiss.</param>
        /// <param name="ComissSms">ComissSms.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="SessionId">SessionId.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Prices">Prices.</param>
        public TalvoTorWebModelsWmMerchantPaymentDataModel(decimal Amount = 0, decimal Comiss = 0, decimal ComissSms = 0, string Purse = null, string SessionId = null, int SystemId = 0, List<TalvoTorWebModelsWmMerchantPaymentPriceModel> Prices = null)
        {
            // A zero amount is indistinguishable from a missing one once serialized, because both
            // end up absent.
            this.Amount = Amount;
            this.Comiss = Comiss;
            this.ComissSms = ComissSms;
            this.Purse = Purse;
            this.SessionId = SessionId;
            this.SystemId = SystemId;
            // Prices is kept by reference. It may be null, which is omitted, or empty, which is
            // still written.
            this.Prices = Prices;
        }
        
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Comiss
        /// </summary>
        [DataMember(Name="Comiss", EmitDefaultValue=false)]
        public decimal Comiss { get; set; }
        /// <summary>
        /// Gets or Sets ComissSms
        /// </summary>
        [DataMember(Name="ComissSms", EmitDefaultValue=false)]
        public decimal ComissSms { get; set; }
        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }
        /// <summary>
        /// Gets or Sets SessionId
        /// </summary>
        [DataMember(Name="SessionId", EmitDefaultValue=false)]
        public string SessionId { get; set; }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
        /// <summary>
        /// Gets or Sets Prices
        /// </summary>
        [DataMember(Name="Prices", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsWmMerchantPaymentPriceModel> Prices { get; set; }
    }
}
