/*
 * Confirms an escrow deal by its int id through IWmEscrowApi and returns nothing. It carries
 * IRetriableRequest, and Id stays settable after construction.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class ConfirmDealRequest : ApiRequestContext<IWmEscrowApi>, IRetriableRequest
    {
        public ConfirmDealRequest(int id) => Id = id;

        public override Task ExecuteImpl(IWmEscrowApi api)
        {
            return api.WmEscrowConfirmDealAsync(Id);
        }

        public int Id { get; set; }
    }
}
