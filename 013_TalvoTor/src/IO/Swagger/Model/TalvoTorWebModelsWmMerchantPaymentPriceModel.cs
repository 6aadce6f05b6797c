using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// One price entry. Currency is a free string, and a zero amount or fee is omitted on output
    /// because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantPaymentPriceModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentPriceModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantPaymentPriceModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentPriceModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Comiss">Comiss.</param>
        /// <param name="ComissSms">ComissSms.</param>
        /// <param name="Currency">Currency.</param>
        public TalvoTorWebModelsWmMerchantPaymentPriceModel(decimal Amount = 0, decimal Comiss = 0, decimal ComissSms = 0, string Currency = null)
        {
            // Decimal keeps exact cents, for example 1.10 plus 0.05 equals 1.15.
            this.Amount = Amount;
            this.Comiss = Comiss;
            this.ComissSms = ComissSms;
            this.Currency = Currency;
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
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
    }
}
