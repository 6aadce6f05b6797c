/*
 * IGeolocator for platforms without location support: every query completes at once with null,
 * including the enumerable results. Callers must handle null rather than an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace App.Core.Geolocation
{
    public class NotSupportedGeolocatorService : IGeolocator
    {
        public Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult<Location>(null);
        }

        public Task<Location> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null)
        {
            return Task.FromResult<Location>(null);
        }

        public Task<IEnumerable<Placemark>> GetAddressesForPositionAsync(Location position, string mapKey = null)
        {
            return Task.FromResult<IEnumerable<Placemark>>(null); 
        }

        public Task<IEnumerable<Location>> GetPositionsForAddressAsync(string address, string mapKey = null)
        {
            return Task.FromResult<IEnumerable<Location>>(null);
        }
    }
}
