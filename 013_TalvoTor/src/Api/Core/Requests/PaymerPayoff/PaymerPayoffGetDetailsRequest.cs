/*
 * Fetches the details model of one payer payoff operation by its Guid, which the
 * OperationIdApiRequest base stores. Unlike PaymerPayoffCompleteRequest, this request carries
 * IRetriableRequest.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.PaymerPayoff
{
    public class PaymerPayoffGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsPaymerPayoffDetailsModel, IPaymerPayoffApi>, IRetriableRequest
    {
        public PaymerPayoffGetDetailsRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsPaymerPayoffDetailsModel> Execute(IPaymerPayoffApi api)
        {
            return api.PaymerPayoffGetDetailsAsync(OperationId);
        }
    }
}
