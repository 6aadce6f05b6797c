/*
 * Parameterless request: Execute returns the Telepay regions task directly, so callers await the
 * raw list of region models with nothing done locally.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayRegionsRequest : ApiRequestContext<List<TalvoTorWebModelsTelepayRegion>, ITelepayApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsTelepayRegion>> Execute(ITelepayApi api)
        {
            return api.TelepayGetRegionsAsync();
        }
    }
}
