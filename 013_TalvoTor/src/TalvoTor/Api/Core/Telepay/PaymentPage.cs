/*
 * One serializable page of a Telepay payment form, turning each control model into a
 * PaymentControl in source order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using IO.Swagger.Model;
using MessagePack;

namespace TalvoTor.Api.Core.Telepay
{
    [DataContract]
    [MessagePackObject(true)]
    public class PaymentPage
    {
        public PaymentPage()
        {
        }

        public PaymentPage(TalvoTorWebModelsTelepayPaymentPageModel c)
        {
            Controls = c.Controls.Select(x => new PaymentControl(x)).ToList();
        }

        /// <summary>
        /// The data contract name here is "Pages", so DataContract serializers write this list
        /// under that key.
        /// </summary>
        [DataMember(Name = "Pages", EmitDefaultValue = false)]
        public List<PaymentControl> Controls { get; set; }
    }
}
