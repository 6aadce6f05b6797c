/*
 * Cancels an escrow contract by its int id through IWmEscrowApi and returns nothing. It carries
 * IRetriableRequest, and Id can still be changed after construction.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class CancelContractRequest : ApiRequestContext<IWmEscrowApi>, IRetriableRequest
    {
        public CancelContractRequest(int id) => Id = id;

        public override Task ExecuteImpl(IWmEscrowApi api)
        {
            return api.WmEscrowCancelContractAsync(Id);
        }

        public int Id { get; set; }
    }
}
