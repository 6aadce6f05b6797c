/*
 * Deletes a device registration identified by an int app id and a string device id through
 * UserDevicesDelete_0Async, which takes the app id first; the Task carries no result value.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.UserDevices
{
    public class DeleteAppDeviceRequest : ApiRequestContext<IUserDevicesApi>
    {
        public DeleteAppDeviceRequest(int appid, string deviceid)
        {
            AppId = appid;
            DeviceId = deviceid;
        }

        public override Task ExecuteImpl(IUserDevicesApi api)
        {
            return api.UserDevicesDelete_0Async(AppId, DeviceId);
        }

        public int AppId { get; set; }

        public string DeviceId { get; set; }
    }
}
