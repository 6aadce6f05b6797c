/*
 * Lists escrow contracts with a parameterless call to WmEscrowGetContractsAsync. No filter or
 * paging is sent, and the request is marked retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class GetContractsRequest : ApiRequestContext<List<TalvoTorWebModelsEscrowContract>, IWmEscrowApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsEscrowContract>> Execute(IWmEscrowApi api)
        {
            return api.WmEscrowGetContractsAsync();
        }
    }
}
