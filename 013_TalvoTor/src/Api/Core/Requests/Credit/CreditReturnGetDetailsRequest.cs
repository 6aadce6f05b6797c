/*
 * Reads credit-return details for one operation id held by the OperationIdApiRequest base, via
 * CreditGetAsync; unlike the complete request, this class is marked IRetriableRequest.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Credit
{
    public class CreditReturnGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel, ICreditApi>, IRetriableRequest
    {
        public CreditReturnGetDetailsRequest(Guid operationId) :
            base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel> Execute(ICreditApi api)
        {
            return api.CreditGetAsync(OperationId);
        }
    }
}
