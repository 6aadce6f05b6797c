/*
 * Fetches the details of one exchange operation. The operation Guid goes to the
 * OperationIdApiRequest base, which exposes it as OperationId, and Execute passes it to
 * ExchangeGetDetailsAsync.
 */
using System;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Exchange
{
    public class ExchangeGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsExchangeDetailsModel,IExchangeApi>,IRetriableRequest
    {
        public ExchangeGetDetailsRequest(Guid operationId):base(operationId)
        {
        }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsExchangeDetailsModel> Execute(IExchangeApi api)
        {
            return api.ExchangeGetDetailsAsync(OperationId);
        }
    }
}
