/*
 * Creates a payment link for a purse by sending the purse, the link model and a system id to
 * PaymentLinkPutAsync, then returns the created-link result.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api;

namespace Api.Core.Requests.PaymentLink
{
    public class CreatePaymentLinkRequest : ApiRequestContext<TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel, IPaymentLinkApi>
    {
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel Model { get; set; }

        public string Purse { get; set; }

        /// <summary>
        /// The constructor leaves this at 0, so assign it before Execute if another value is
        /// needed.
        /// </summary>
        public int SystemId { get; set; }

        public CreatePaymentLinkRequest(string purse, TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel model)
        {
            Model = model;
            Purse = purse;
        }

        public override Task<TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel> Execute(IPaymentLinkApi api)
        {
            return api.PaymentLinkPutAsync(Purse, Model, SystemId);
        }
    }
}
