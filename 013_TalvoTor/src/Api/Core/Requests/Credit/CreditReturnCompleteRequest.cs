/*
 * Completes a credit return by passing the operation id, stored through the OperationIdApiRequest
 * base, to CreditCompleteAsync and yielding its create-result model.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Credit
{
    public class CreditReturnCompleteRequest : OperationIdApiRequest<TalvoTorWebModelsCreateResult, ICreditApi>
    {
        public CreditReturnCompleteRequest(Guid operationId) :
            base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(ICreditApi api)
        {
            return api.CreditCompleteAsync(OperationId);
        }
    }
}
