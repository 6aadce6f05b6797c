/*
 * Fetches one page of contacts through IWmFilesApi, optionally narrowed by a search string. Search
 * defaults to null and is passed on as it is; both values are read-only after construction.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmFiles
{
    public class GetContactsRequest : ApiRequestContext<List<TalvoTorWebModelsWmFilesContactModel>, IWmFilesApi>, IRetriableRequest
    {
        public string Search { get; }

        public int Page { get; }

        public GetContactsRequest(int page, string search = null)
        {
            Page = page;
            Search = search;
        }

        public override Task<List<TalvoTorWebModelsWmFilesContactModel>> Execute(IWmFilesApi api)
        {
            return api.WmFilesGetContactsAsync(Page, Search);
        }
    }
}
