/*
 * Registers the Android log sink, two trackers and an analytics tracker once per process during
 * app initialization.
 */
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Core.Logging;
using TelleTix;
using TelleTix.Core.Initialization;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace App.Droid.Tracking
{
    public class DroidTrackerInitItem : InitializationItem
    {
        private static bool _init;

        public DroidTrackerInitItem() : base(false)
        {
        }

        protected override Task Execute(InitContext ctx)
        {
            // The flag is static, so a second instance of this item also skips the work.
            if (_init)
            {
                return Task.CompletedTask;
            }

            _init = true;

            Logger.AddLogger(new LogServiceFactory(new AndroidDevicePlatform(null)).Create("log"));

            Tracker.AddTracker(new LoggingTracker());
            Tracker.AddTracker(new AppCenterTracker());
            Analytics.AddTracker(new AppCenterAnalytics());

            return Task.CompletedTask;
        }
    }
}
