/*
 * Deletes a user device by long id; ExecuteImpl forwards the id to UserDevicesDeleteAsync, and its
 * Task carries no result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.UserDevices
{
    public class DeleteDeviceRequest : ApiRequestContext<IUserDevicesApi>
    {
        public DeleteDeviceRequest(long id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(IUserDevicesApi api)
        {
            return api.UserDevicesDeleteAsync(Id);
        }

        public long Id { get; set; }
    }
}
