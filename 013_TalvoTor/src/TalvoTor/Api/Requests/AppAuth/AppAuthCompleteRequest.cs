/*
 * Request with no result that completes an app authorization for an id and a scanned URL. It
 * overrides ExecuteImpl, while the requests that return data override Execute.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.AppAuth
{
    public class AppAuthCompleteRequest : ApiRequestContext<IAppAuthApi>
    {
        public string Id { get; set; }
        public string ScannedUrl { get; set; }

        public AppAuthCompleteRequest(string id, string url)
        {
            Id = id;
            ScannedUrl = url;
        }

        public override Task ExecuteImpl(IAppAuthApi api)
        {
            return api.AppAuthCompleteAsync(Id, ScannedUrl);
        }
    }
}
