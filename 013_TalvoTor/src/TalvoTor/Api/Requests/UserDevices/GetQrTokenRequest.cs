/*
 * Parameterless request whose Execute returns the user-devices QR token task directly, handing the
 * token model to the caller unchanged.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.UserDevices
{
    public class GetQrTokenRequest : ApiRequestContext<TalvoTorWebModelsUserDevicesQrTokenModel, IUserDevicesApi>
    {
        public override Task<TalvoTorWebModelsUserDevicesQrTokenModel> Execute(IUserDevicesApi api)
        {
            return api.UserDevicesGetQrTokenAsync();
        }
    }
}
