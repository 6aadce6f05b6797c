/*
 * Lists escrow deals with a parameterless call to WmEscrowGetDealsAsync. No filter or paging is
 * sent, and the request is marked retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class GetDealsRequest : ApiRequestContext<List<TalvoTorWebModelsEscrowDeal>, IWmEscrowApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsEscrowDeal>> Execute(IWmEscrowApi api)
        {
            return api.WmEscrowGetDealsAsync();
        }
    }
}
