using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace App.Core.Geolocation
{
    /// <summary>
    /// Location and geocoding through Xamarin.Essentials. The map key is the platform's own
    /// business, so it is not passed on.
    /// </summary>
    public class EssentialsGeolocator : IGeolocator
    {
        public Task<Location> GetLastKnownLocationAsync()
        {
            return Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
        }

        public Task<Location> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null)
        {
            var request = timeout.HasValue
                ? new GeolocationRequest(GeolocationAccuracy.Best, timeout.Value)
                : new GeolocationRequest(GeolocationAccuracy.Best);
            return Xamarin.Essentials.Geolocation.GetLocationAsync(request, token ?? CancellationToken.None);
        }

        public Task<IEnumerable<Location>> GetPositionsForAddressAsync(string address, string mapKey = null)
        {
            return Geocoding.GetLocationsAsync(address);
        }

        public Task<IEnumerable<Placemark>> GetAddressesForPositionAsync(Location position, string mapKey = null)
        {
            return Geocoding.GetPlacemarksAsync(position);
        }
    }
}
