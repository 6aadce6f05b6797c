/*
 * Fetches the full list of purse types through IPurseTypesApi. It takes no parameters, so every
 * instance makes the same call, and it carries the IRetriableRequest marker.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class GetPurseTypesRequest : ApiRequestContext<List<TalvoTorWebModelsPurseTypesPurseType>, IPurseTypesApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsPurseTypesPurseType>> Execute(IPurseTypesApi api)
        {
            return api.PurseTypesGetAsync();
        }
    }
}
