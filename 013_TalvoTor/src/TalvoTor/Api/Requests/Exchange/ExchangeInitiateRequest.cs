/*
 * Initiates an exchange by sending the constructor's model to ExchangeInitiateAsync and returning
 * the initiate-transaction result. Unlike the details request, it is not marked IRetriableRequest.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Exchange
{
    public class ExchangeInitiateRequest : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, IExchangeApi>
    {
        public ExchangeInitiateRequest(TalvoTorWebModelsExchangeInitiateModel model)
        {
            Model = model;
        }

        public TalvoTorWebModelsExchangeInitiateModel Model { get; set; }
        public override System.Threading.Tasks.Task<TalvoTorWebModelsInitiateTransactionResult> Execute(IExchangeApi api)
        {
            return api.ExchangeInitiateAsync(Model);
        }
    }
}
