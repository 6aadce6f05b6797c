using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Groups UI text, payment data and detail rows. Each part may be null and is then omitted from
    /// the output.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantPaymentDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDetailsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantPaymentDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDetailsModel" /> class.
        /// </summary>
        /// <param name="Ui">Ui.</param>
        /// <param name="Payment">Payment.</param>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsWmMerchantPaymentDetailsModel(TalvoTorWebModelsWmMerchantUiModel Ui = null, TalvoTorWebModelsWmMerchantPaymentDataModel Payment = null, List<TalvoTorWebModelsWmMerchantPaymentDetailsItemModel> Items = null)
        {
            // All three parts are stored by reference, with no copy.
            this.Ui = Ui;
            this.Payment = Payment;
            this.Items = Items;
        }
        
        /// <summary>
        /// Gets or Sets Ui
        /// </summary>
        [DataMember(Name="Ui", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmMerchantUiModel Ui { get; set; }
        /// <summary>
        /// Gets or Sets Payment
        /// </summary>
        [DataMember(Name="Payment", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmMerchantPaymentDataModel Payment { get; set; }
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsWmMerchantPaymentDetailsItemModel> Items { get; set; }
    }
}
