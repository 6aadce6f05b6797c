/*
 * Takes no arguments; Execute returns the Telepay categories task as is, so the caller awaits the
 * list of category models with no local processing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayCategoriesRequest : ApiRequestContext<List<TalvoTorWebModelsTelepayCategory>, ITelepayApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsTelepayCategory>> Execute(ITelepayApi api)
        {
            return api.TelepayGetCategoriesAsync();
        }
    }
}
