/*
 * Asks IPosApi for the state of one Pos invoice, addressed by the long order id set in the
 * constructor, and returns the check-state model. It is not marked retriable.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Pos
{
    public class CheckInvoiceStateRequest : ApiRequestContext<TalvoTorWebModelsPosCheckInvoiceStateModel, IPosApi>
    {
        public long OrderId { get; set; }

        public CheckInvoiceStateRequest(long orderId)
        {
            OrderId = orderId;
        }

        public override Task<TalvoTorWebModelsPosCheckInvoiceStateModel> Execute(IPosApi api)
        {
            return api.PosCheckInvoiceStateAsync(OrderId);
        }
    }
}
