/*
 * Fetches the donation link options. It takes no input, so it has no constructor or properties,
 * and its result is the options model from WmDonateGetLinkOptionsAsync.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Получить параметры донейта
    /// </summary>
    public class GetLinkOptionsRequest : ApiRequestContext<TalvoTorWebModelsWmDonateLinkOptionsModel, IWmDonateApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsWmDonateLinkOptionsModel> Execute(IWmDonateApi api)
        {
            return api.WmDonateGetLinkOptionsAsync();
        }
    }
}
