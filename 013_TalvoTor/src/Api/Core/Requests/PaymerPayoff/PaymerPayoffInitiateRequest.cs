/*
 * Starts a payer payoff by sending the initiate model through IPaymerPayoffApi and returns the
 * initiate-transaction result. Unlike the pay-invoice and WmTransaction initiate requests, it
 * passes no system id.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.PaymerPayoff
{
    public class PaymerPayoffInitiateRequest : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, IPaymerPayoffApi>
    {
        public TalvoTorWebModelsPaymerPayoffInitiateModel Model { get; set; }

        public PaymerPayoffInitiateRequest(TalvoTorWebModelsPaymerPayoffInitiateModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(IPaymerPayoffApi api)
        {
            return api.PaymerPayoffInitiateAsync(Model);
        }
    }

}
