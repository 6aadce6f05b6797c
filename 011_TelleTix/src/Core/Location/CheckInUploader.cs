using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core.Requests.WmCheckIn;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Core.Security;
using IO.Swagger.Model;
using TelleTix.Core.Settings;

namespace TelleTix.Core.Location
{
    /// <summary>
    /// Sends the stored check-in events, each wmid's as one AddCheckPoints call made as that
    /// user, and deletes them once sent. Before a wmid's first upload in this process the
    /// device's check-in settings go with SetClientSettings. Events of wmids no longer signed in
    /// are dropped; a failed upload keeps its events for the next run.
    /// </summary>
    public class CheckInUploader
    {
        private readonly ILocationStorage _storage;
        private readonly UserManager _um;
        private readonly QuaritroClientSettings _cs;
        private readonly IDevicePlatform _device;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private readonly HashSet<string> _settingsSent = new HashSet<string>();

        public CheckInUploader(ILocationStorage storage, UserManager um, QuaritroClientSettings cs, IDevicePlatform device)
        {
            _storage = storage;
            _um = um;
            _cs = cs;
            _device = device;
        }

        public async Task Upload()
        {
            await _lock.WaitAsync().ConfigureAwait(false);
            try
            {
                var logged = _um.LoggedWmids;
                foreach (var group in (await _storage.Get().ConfigureAwait(false)).GroupBy(x => x.Wmid))
                {
                    if (!logged.Contains(group.Key))
                    {
                        await _storage.Delete(group).ConfigureAwait(false);
                        continue;
                    }

                    try
                    {
                        var user = GetUser(group.Key);
                        if (!_settingsSent.Contains(group.Key))
                        {
                            await user.Execute(new SetClientSettingsRequest(CreateSettings(group.Key, group)), false).ConfigureAwait(false);
                            _settingsSent.Add(group.Key);
                        }

                        var model = new TalvoTorWebModelsWmCheckInAddCheckPointsModel(group.Select(x => x.ToApiModel()).ToList());
                        await user.Execute(new AddCheckPointsRequest(model), false).ConfigureAwait(false);
                        await _storage.Delete(group).ConfigureAwait(false);
                        LogHelper.Checkin.Info(this, $"Uploaded {model.Points.Count} points");
                    }
                    catch (Exception e)
                    {
                        LogHelper.Checkin.Exception(this, e);
                    }
                }
            }
            finally
            {
                _lock.Release();
            }
        }

        private UserModel GetUser(string wmid)
        {
            var current = AppModel.Instance?.CurrentUser;
            return current?.UserName == wmid ? current : new UserModel(_um.GetUser(wmid), true);
        }

        private TalvoTorWebModelsWmCheckInSetClientSettingsModel CreateSettings(string wmid, IEnumerable<CheckInEvent> points)
        {
            var now = DateTime.Now;
            return new TalvoTorWebModelsWmCheckInSetClientSettingsModel(
                IsGpsEnabled: points.Any(x => x.Provider == CheckInEvent.ProviderGps),
                DeviceId: _device.GetDeviceId(),
                DeviceName: _device.GetDeviceName(),
                ClientTimeZoneOffset: TimeZoneInfo.Local.GetUtcOffset(now).TotalHours,
                ClientUtcDateTime: now.ToUniversalTime(),
                ClientLocalDateTime: now,
                EnumTrackInterval: _cs.EnablePeriodicCheckInWmids.Contains(wmid)
                    ? TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum.NUMBER_1
                    : TalvoTorWebModelsWmCheckInSetClientSettingsModel.EnumTrackIntervalEnum.NUMBER_0);
        }
    }
}
