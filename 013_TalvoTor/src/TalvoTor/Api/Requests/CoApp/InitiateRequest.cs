/*
 * Despite its name, Execute calls CoAppGetAsync rather than an initiate method. The stored Url is
 * passed straight through, and the task yields the CoApp auth details model.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CoApp
{
    public class InitiateRequest : ApiRequestContext<TalvoTorWebModelsCoAppCoAppAuthDetailsModel, ICoAppApi>
    {
        public string Url { get; set; }

        public InitiateRequest(string url)
        {
            Url = url;
        }

        public override Task<TalvoTorWebModelsCoAppCoAppAuthDetailsModel> Execute(ICoAppApi api)
        {
            return api.CoAppGetAsync(Url);
        }
    }
}
