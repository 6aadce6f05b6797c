/*
 * Fetches the list of escrow currencies with a parameterless call to WmEscrowGetCurrenciesAsync.
 * The request is marked retriable and holds no state.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmEscrow
{
    public class GetCurrenciesRequest : ApiRequestContext<List<TalvoTorWebModelsEscrowCurrency>, IWmEscrowApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsEscrowCurrency>> Execute(IWmEscrowApi api)
        {
            return api.WmEscrowGetCurrenciesAsync();
        }
    }
}
