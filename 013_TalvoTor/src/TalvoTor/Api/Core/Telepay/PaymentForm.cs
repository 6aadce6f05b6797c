/*
 * Serializable Telepay payment form built from the generated form model, holding its pages
 * converted to PaymentPage.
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
    public class PaymentForm
    {
        public PaymentForm()
        {
        }

        public PaymentForm(TalvoTorWebModelsTelepayPaymentFormModel c)
        {
            // OrderBy is stable, so pages with equal Order keep their source order. A null Pages
            // list makes LINQ throw.
            Pages = c.Pages.OrderBy(x => x.Order)
                .Select(x => new PaymentPage(x)).ToList();
        }

        [DataMember(Name = "Pages", EmitDefaultValue = false)]
        public List<PaymentPage> Pages { get; set; }
    }
}
