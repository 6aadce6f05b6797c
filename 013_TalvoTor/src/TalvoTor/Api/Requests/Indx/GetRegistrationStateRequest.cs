/*
 * Reads the registration state model from IndxGetRegistrationStateAsync with no arguments. Unlike
 * the other parameterless Indx reads, it is not marked IRetriableRequest.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class GetRegistrationStateRequest : ApiRequestContext<TalvoTorWebModelsIndxRegistrationStateModel, IIndxApi>
    {
        public override Task<TalvoTorWebModelsIndxRegistrationStateModel> Execute(IIndxApi api)
        {
            return api.IndxGetRegistrationStateAsync();
        }
    }
}
