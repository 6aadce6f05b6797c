/*
 * Takes no arguments; Execute returns the task that yields the list of device info models, with no
 * local conversion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.UserDevices
{
    public class GetUserDevicesRequest : ApiRequestContext<List<TalvoTorWebModelsUserDevicesDeviceInfo>, IUserDevicesApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsUserDevicesDeviceInfo>> Execute(IUserDevicesApi api)
        {
            return api.UserDevicesGetAsync();
        }
    }
}
