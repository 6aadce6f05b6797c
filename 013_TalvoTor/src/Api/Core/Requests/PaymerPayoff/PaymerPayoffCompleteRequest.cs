/*
 * Completes a payer payoff operation identified by its Guid through IPaymerPayoffApi. It overrides
 * ExecuteImpl, so the task produces no result value, only completion or a fault.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests.PaymerPayoff
{
    public class PaymerPayoffCompleteRequest : ApiRequestContext<IPaymerPayoffApi>
    {
        public Guid OperationId { get; set; }

        public PaymerPayoffCompleteRequest(Guid operationId)
        {
            OperationId = operationId;
        }

        public override Task ExecuteImpl(IPaymerPayoffApi api)
        {
            return api.PaymerPayoffCompleteAsync(OperationId);
        }
    }
}
