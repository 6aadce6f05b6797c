using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// One form within a payment script, holding its position and its pages.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentFormModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentFormModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentFormModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentFormModel" /> class.
        /// </summary>
        /// <param name="Order">Order.</param>
        /// <param name="Pages">Pages.</param>
        public TalvoTorWebModelsTelepayPaymentFormModel(int Order = default (int), List<TalvoTorWebModelsTelepayPaymentPageModel> Pages = default(List<TalvoTorWebModelsTelepayPaymentPageModel>))
        {
            // Order 0 is omitted from JSON. A form at position 0 looks the same as one with no
            // order given.
            if (Order != default (int))
            {
                this.Order = Order;
            }
            // Pages is stored by reference. This class does not sort it by Order.
            this.Pages = Pages;
        }

        /// <summary>
        /// Gets or Sets Order
        /// </summary>
        [DataMember(Name="Order", EmitDefaultValue=false)]
        public int Order { get; set; }

        /// <summary>
        /// Gets or Sets Pages
        /// </summary>
        [DataMember(Name="Pages", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentPageModel> Pages { get; set; }
    }
}
