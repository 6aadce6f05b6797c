using System;
using System.Threading.Tasks;
using App.Core.Model;
using TelleTix.Core.Ioc;

namespace TelleTix.Core.Location
{
    /// <summary>
    /// Entry points the screens and models use to record check-in events. Queueing runs in the
    /// background and never throws to the caller; errors go to the check-in log.
    /// </summary>
    public static class CheckInUtil
    {
        /// <summary>
        /// An event for wmid at eventTime; without a probe location it carries no position.
        /// </summary>
        public static CheckInEvent CreateEvent(DateTime eventTime, string wmid, CheckInEventType type,
            long reqId = 0, Xamarin.Essentials.Location probeLocation = null, NetworkData networkData = null)
        {
            var ev = probeLocation != null
                ? new CheckInEvent(type, probeLocation, eventTime) { Provider = CheckInEvent.ProviderGps }
                : new CheckInEvent { Type = type, EventDateTimeUtc = eventTime };
            ev.Wmid = wmid;
            ev.ReferenceId = reqId;
            ev.Ssid = networkData?.Ssid;
            return ev;
        }

        /// <summary>
        /// Records the event for wmid (or, without one, for the signed-in user) and uploads what is
        /// queued. Only wmids with event check-in enabled get events.
        /// </summary>
        public static void QueueEventAndStartUpload(CheckInEventType type, long referenceId, string wmid = null)
        {
            Run(async m =>
            {
                var who = wmid ?? AppModel.Instance?.CurrentUser?.UserName;
                if (await m.QueueEvent(type, referenceId, who).ConfigureAwait(false))
                    await Resolver.Resolve<CheckInUploader>().Upload().ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Records a WiFiOn or WiFiOff event for the signed-in users when the Wi-Fi network
        /// differs from the one last seen; upload sends it at once.
        /// </summary>
        public static void WifiEvent(bool upload)
        {
            Run(async m =>
            {
                if (await m.CheckWifi().ConfigureAwait(false) && upload)
                    await Resolver.Resolve<CheckInUploader>().Upload().ConfigureAwait(false);
            });
        }

        private static void Run(Func<CheckInPointManager, Task> action)
        {
            Task.Run(async () =>
            {
                try
                {
                    await action(Resolver.Resolve<CheckInPointManager>()).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    LogHelper.Checkin.Exception(typeof(CheckInUtil), e);
                }
            });
        }
    }
}
