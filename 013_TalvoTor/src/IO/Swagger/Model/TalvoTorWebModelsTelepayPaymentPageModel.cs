using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// One page of a payment form, holding its position and its controls.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentPageModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentPageModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentPageModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentPageModel" /> class.
        /// </summary>
        /// <param name="Order">Order.</param>
        /// <param name="Controls">Controls.</param>
        public TalvoTorWebModelsTelepayPaymentPageModel(int Order = default (int), List<TalvoTorWebModelsTelepayControlModel> Controls = default(List<TalvoTorWebModelsTelepayControlModel>))
        {
            // Order 0 is omitted from JSON, just as it is in the form model.
            if (Order != default (int))
            {
                this.Order = Order;
            }
            // Controls is stored by reference. Null is omitted.
            this.Controls = Controls;
        }

        /// <summary>
        /// Gets or Sets Order
        /// </summary>
        [DataMember(Name="Order", EmitDefaultValue=false)]
        public int Order { get; set; }

        /// <summary>
        /// Gets or Sets Controls
        /// </summary>
        [DataMember(Name="Controls", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayControlModel> Controls { get; set; }
    }
}
