/*
 * Fetches the list of TelsaNex exchange types. It takes no parameters and is marked
 * IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class GetToolsRequest
        : ApiRequestContext<List<TalvoTorWebModelsTelsaNexExchangeTypeModel>, ITelsaNexApi>, IRetriableRequest
    {
        /// <summary>
        /// Returns the list exactly as the API produces it.
        /// </summary>
        public override Task<List<TalvoTorWebModelsTelsaNexExchangeTypeModel>>
            Execute(ITelsaNexApi api) =>
            api.TelsaNexGetToolsAsync();
    }
}
