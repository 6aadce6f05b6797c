/*
 * Fetches the balance model with a parameterless IndxGetBalanceAsync call. The request holds no
 * state of its own and is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetBalanceRequest : ApiRequestContext<TalvoTorWebModelsIndxBalanceModel, IIndxApi>,IRetriableRequest
    {
        public override Task<TalvoTorWebModelsIndxBalanceModel> Execute(IIndxApi api)
        {
            return api.IndxGetBalanceAsync();
        }
    }
}
