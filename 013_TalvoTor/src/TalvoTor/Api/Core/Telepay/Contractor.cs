/*
 * Builds a payment contractor from the frontend contractor model on top of the fields the
 * ShortContractor base constructor copies, and marks it for both DataContract and MessagePack
 * serialization with keys taken from property names.
 */
using IO.Swagger.Model;
using MessagePack;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TalvoTor.Api.Core.Telepay
{
    [DataContract]
    [MessagePackObject(true)]
    public class Contractor : ShortContractor
    {
        /// <summary>
        /// Leaves every property declared here at its default, so the lists stay null.
        /// </summary>
        public Contractor()
        {

        }

        public Contractor(TalvoTorWebModelsTelepayFrontendContractorModel c) : base(c)
        {
            Html = c.Html;
            Agreements = c.Agreements;
            CurrencyId = c.CurrencyId;
            // Keeps only each entry's Value, in the model's order.
            PaymentMethods = c.PaymentMethods.Select(x => x.Value).ToList();
            // A missing list becomes empty, so readers can iterate without a null check.
            PseudoPurseCurrencies = c.PseudoPurseCurrencies ?? new List<TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>();

            // Sorts forms by Order ascending before wrapping, so list position follows Order.
            Forms = c.PaymentScript.Forms.OrderBy(x => x.Order).Select(x => new PaymentForm(x)).ToList();
            PurchaseType = (PurchaseTypes)c.PurchaseType;
        }

        [DataMember(Name = "CurrencyId", EmitDefaultValue = false)]
        public int CurrencyId { get; set; }
        [DataMember(Name = "Html", EmitDefaultValue = false)]
        public string Html { get; set; }
        [DataMember(Name = "Agreements", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTelepayContractorAgreementModel> Agreements { get; set; }
        [DataMember(Name = "Forms", EmitDefaultValue = false)]
        public List<PaymentForm> Forms { get; set; }
        [DataMember(Name = "PurchaseType", EmitDefaultValue = false)]
        public PurchaseTypes PurchaseType { get; set; }
        [DataMember(Name = "PaymentMethods", EmitDefaultValue = false)]
        public List<int> PaymentMethods { get; set; }
        [DataMember(Name = "PseudoPurseCurrencies", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTelepayPseudoPurseCurrencyModel> PseudoPurseCurrencies { get; set; }
    }
}
