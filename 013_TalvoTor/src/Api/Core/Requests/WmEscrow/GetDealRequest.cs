/*
 * Fetches one escrow deal by the int id set in the constructor and returns the deal model. The
 * request is marked retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class GetDealRequest : ApiRequestContext<TalvoTorWebModelsEscrowDeal, IWmEscrowApi>, IRetriableRequest
    {
        public GetDealRequest(int id) => Id = id;

        public override Task<TalvoTorWebModelsEscrowDeal> Execute(IWmEscrowApi api)
        {
            return api.WmEscrowGetDealAsync(Id);
        }

        public int Id { get; set; }
    }
}
