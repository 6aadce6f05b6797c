/*
 * Fetches the list of donation links with no parameters and returns the list produced by
 * WmDonateGetLinksAsync unchanged. It holds no state and is marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Получить список донейтов.
    /// </summary>
    public class GetLinksRequest : ApiRequestContext<List<TalvoTorWebModelsWmDonateLinkModel>, IWmDonateApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsWmDonateLinkModel>> Execute(IWmDonateApi api)
        {
            return api.WmDonateGetLinksAsync();
        }
    }
}
