using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Geolocation;
using App.Core.Security;
using TelleTix.Core.Settings;

namespace TelleTix.Core.Location
{
    /// <summary>
    /// Turns check-in triggers into stored events: one event per wmid that has the matching
    /// check-in kind enabled (event check-in for app events and Wi-Fi changes, periodic check-in
    /// for the background tick).
    /// </summary>
    public class CheckInPointManager
    {
        private const int LocationTimeoutMs = 5000;

        private readonly QuaritroClientSettings _cs;
        private readonly UserManager _um;
        private readonly ILocationStorage _storage;
        private readonly IGeolocator _geo;
        private readonly IQuaritroPlatform _platform;
        private readonly CheckInPointThrottler _throttler;
        private readonly CheckInUploader _uploader;
        private string _wifiSsid;

        public CheckInPointManager(QuaritroClientSettings cs, UserManager um, ILocationStorage storage, IGeolocator geo,
            IQuaritroPlatform platform, CheckInPointThrottler throttler, CheckInUploader uploader)
        {
            _cs = cs;
            _um = um;
            _storage = storage;
            _geo = geo;
            _platform = platform;
            _throttler = throttler;
            _uploader = uploader;
        }

        /// <summary>
        /// Returns whether an event was stored.
        /// </summary>
        public async Task<bool> QueueEvent(CheckInEventType type, long referenceId, string wmid)
        {
            if (string.IsNullOrEmpty(wmid) || !_cs.EnableEventCheckInWmids.Contains(wmid))
                return false;

            var location = await _geo.GetLocationIfGranted(LocationTimeoutMs).ConfigureAwait(false);
            await _storage.Store(CheckInUtil.CreateEvent(DateTime.UtcNow, wmid, type, referenceId, location, _platform.GetNetworkData()))
                .ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Stores WiFiOn (with the network's name) or WiFiOff when the Wi-Fi network differs from
        /// the one seen last; returns whether anything was stored.
        /// </summary>
        public async Task<bool> CheckWifi()
        {
            var nd = _platform.GetNetworkData();
            var ssid = nd != null && nd.Connected ? nd.Ssid : null;
            if (ssid == _wifiSsid)
                return false;
            _wifiSsid = ssid;

            var wmids = _um.LoggedWmids.Intersect(_cs.EnableEventCheckInWmids).ToArray();
            foreach (var wmid in wmids)
            {
                var ev = CheckInUtil.CreateEvent(DateTime.UtcNow, wmid, ssid != null ? CheckInEventType.WiFiOn : CheckInEventType.WiFiOff,
                    networkData: nd);
                await _storage.Store(ev).ConfigureAwait(false);
            }
            return wmids.Length > 0;
        }

        /// <summary>
        /// The background tick: a periodic point for each signed-in wmid with periodic check-in
        /// whose last point is old enough, then the upload of all that is queued.
        /// </summary>
        public async Task HandlePeriodicLocationTick(string src)
        {
            var now = DateTime.UtcNow;
            var wmids = _um.LoggedWmids.Intersect(_cs.EnablePeriodicCheckInWmids)
                .Where(x => _throttler.TryPass(x, now)).ToArray();
            LogHelper.Checkin.Info(this, $"Periodic tick {src} wmids={wmids.Length}");
            if (wmids.Length > 0)
            {
                var location = await _geo.GetLocationIfGranted(LocationTimeoutMs).ConfigureAwait(false);
                if (location == null)
                {
                    LogHelper.Checkin.Info(this, "Periodic tick: no location");
                }
                else
                {
                    var nd = _platform.GetNetworkData();
                    foreach (var wmid in wmids)
                        await _storage.Store(CheckInUtil.CreateEvent(now, wmid, CheckInEventType.PeriodicLocationTracking, 0, location, nd))
                            .ConfigureAwait(false);
                }
            }

            await _uploader.Upload().ConfigureAwait(false);
        }
    }
}
