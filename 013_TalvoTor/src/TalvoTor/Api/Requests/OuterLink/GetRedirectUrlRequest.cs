/*
 * Sends a URL string to IOuterLinkApi.OuterLinkGetAsync and returns the OuterLinkModel it yields.
 * The Url is passed unchanged, and the class carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.OuterLink
{
    #region Operation 'OuterLinkGet'

    public class GetRedirectUrlRequest : ApiRequestContext<TalvoTorWebModelsOuterLinkOuterLinkModel, IOuterLinkApi>, IRetriableRequest
    {
        public string Url { get; set; }

        public GetRedirectUrlRequest(string url)
        {
            Url = url;
        }

        public override Task<TalvoTorWebModelsOuterLinkOuterLinkModel> Execute(IOuterLinkApi api)
        {
            return api.OuterLinkGetAsync(Url);
        }
    }

    #endregion
}
