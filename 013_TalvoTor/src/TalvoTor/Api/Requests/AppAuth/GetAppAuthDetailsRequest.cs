/*
 * Fetches the app authorization details for an id and a scanned URL and returns the details model
 * as the request result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.AppAuth
{
    public class GetAppAuthDetailsRequest : ApiRequestContext<TalvoTorWebModelsAppAuthAppAuthDetailsModel, IAppAuthApi>
    {
        public string Id { get; set; }
        public string ScannedUrl { get; set; }

        public GetAppAuthDetailsRequest(string id, string url)
        {
            Id = id;
            ScannedUrl = url;
        }

        public override Task<TalvoTorWebModelsAppAuthAppAuthDetailsModel> Execute(IAppAuthApi api)
        {
            // The task is returned without being awaited, so API errors surface when the caller
            // awaits it.
            return api.AppAuthGetAsync(Id, ScannedUrl);
        }
    }
}
