/*
 * Keeps a cached list of the user's devices and deletes entries from it. Delete chooses its
 * request by the device's Id and then invalidates the list. The InvalidateCache override stamps
 * the UserDevices update time before the base invalidation runs.
 */
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api;
using TalvoTor.Api.Requests.UserDevices;

namespace TelleTix.Core.Model
{
    public class UserDevicesDataSource : CacheableListDataSource<TalvoTorWebModelsUserDevicesDeviceInfo>
    {
        public UserDevicesDataSource(IAsyncCache cache, QuaritroUserModel user) 
            : base(cache, user, (a, m) => a.Execute(new GetUserDevicesRequest(), false), LoadableData.PerRequestValidity, false)
        {
        }

        public async Task Delete(TalvoTorWebModelsUserDevicesDeviceInfo d)
        {
            // A positive Id deletes by Id; otherwise the device is deleted by its AppId and
            // DeviceId pair.
            if (d.Id > 0)
                await User.Execute(new DeleteDeviceRequest(d.Id), false).ConfigureAwait(false);
            else
                await User.Execute(new DeleteAppDeviceRequest(d.AppId, d.DeviceId), false).ConfigureAwait(false);
            // Reached only if the delete request did not throw.
            InvalidateCache();
        }

        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.UserDevices);
            base.InvalidateCache();
        }
    }
}
