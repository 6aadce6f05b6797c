/*
 * Fetches the list of tool models from IndxGetToolsAsync with no arguments and returns that list
 * unchanged. It is marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetToolsRequest : ApiRequestContext<List<TalvoTorWebModelsIndxToolModel>, IIndxApi>,IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsIndxToolModel>> Execute(IIndxApi api)
        {
            return api.IndxGetToolsAsync();
        }
    }
}
