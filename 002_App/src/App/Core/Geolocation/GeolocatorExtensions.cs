using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace App.Core.Geolocation
{
    public static class GeolocatorExtensions
    {
        /// <summary>
        /// Try to get location in given accuracy of <see cref="accuracy"/>.
        /// If nothing found - then returns null location
        /// </summary>
        /// <param name="geo"></param>
        /// <param name="accuracy">in meters</param>
        /// <param name="timeoutMs"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private static async Task<Location> GetLocationIfGranted(this IGeolocator geo,
            double accuracy, int timeoutMs, CancellationToken? ct = null)
        {
            // Permission is checked first, so a location request is never made without it.
            var perm = Resolver.Resolve<IPermissions>();
            
            if (!await perm.IsAllowed(new Permissions.LocationWhenInUse()).ConfigureAwait(false))
                return null;

            try
            {
                return await geo.GetLocation(accuracy, timeoutMs, ct).ConfigureAwait(false);
            }
            catch (FeatureNotEnabledException)
            {
                // Disabled location services and every other failure give null, so callers must
                // always handle a null location.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Last know location for whole system.
        /// Also good if you can use cached location with no further request.
        /// Might be null.
        /// </summary>
        public static async Task<Location> GetLastKnownLocationIfGranted(this IGeolocator geo)
        {
            var perm = Resolver.Resolve<IPermissions>();
            
            if (!await perm.IsAllowed(new Permissions.LocationWhenInUse()).ConfigureAwait(false))
                return null;

            try
            {
                // Returns the platform's cached fix without any age or accuracy check.
                return await geo.GetLastKnownLocationAsync().ConfigureAwait(false);
            }
            catch (FeatureNotEnabledException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Meters; a cached fix is used only when its accuracy is at most this value.
        /// </summary>
        public const double DefaultAccuracy = 50;
        
        public static Task<Location> GetLocationIfGranted(this IGeolocator geo, int timeoutMs, 
            CancellationToken? ct = null) => geo.GetLocationIfGranted(DefaultAccuracy, timeoutMs, ct);

        /// <summary>
        /// Default will give us FineLocation with accuracy about 20 meters.
        /// </summary>
        private static async Task<Location> GetLocation(this IGeolocator geo,
            double accuracy, int timeoutMs, CancellationToken? ct = null)
        {
            Logger.Info(geo, $"GetLocation start timeout={timeoutMs}ms accuracy={accuracy}");

            var lastKnown = await geo.GetLastKnownLocationAsync().ConfigureAwait(false);
            
            // A cached fix is reused only when under 2 minutes old and at least as accurate as
            // requested; for example a 30 m fix taken 90 s ago passes at 50 m.
            if (lastKnown != null 
                && DateTimeOffset.UtcNow.Subtract(lastKnown.Timestamp) < TimeSpan.FromMinutes(2) 
                    && lastKnown.Accuracy <= accuracy)
            {
                Logger.Info(geo, "GetLocation got cached");
                return lastKnown;
            }
            
            var timeout = TimeSpan.FromMilliseconds(timeoutMs);
            // A null timeout would leave the wait to the platform default; here it is always set
            // from timeoutMs.
            var loc = await geo.GetPositionAsync(timeout, ct).ConfigureAwait(false);
            
            // timestamp can come wrong from FusedLocationProviderClient.GetLastLocationTaskSource
            if(loc != null)
                loc.Timestamp = DateTimeOffset.UtcNow;
            
            Logger.Info(geo, "GetLocation end");
            return loc;
        }
    }
}
