/*
 * Fetches one escrow contract by the int id given to the expression-bodied constructor and returns
 * the contract model. The request is marked retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class GetContractRequest : ApiRequestContext<TalvoTorWebModelsEscrowContract, IWmEscrowApi>, IRetriableRequest
    {
        public GetContractRequest(int id) => Id = id;

        public override Task<TalvoTorWebModelsEscrowContract> Execute(IWmEscrowApi api)
        {
            return api.WmEscrowGetContractAsync(Id);
        }

        public int Id { get; set; }
    }
}
