/*
 * Parameterless request whose Execute hands back the Telepay countries task directly; the list of
 * country models is returned without conversion or filtering.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayCountriesRequest : ApiRequestContext<List<TalvoTorWebModelsTelepayCountry>, ITelepayApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsTelepayCountry>> Execute(ITelepayApi api)
        {
            return api.TelepayGetCountriesAsync();
        }
    }
}
