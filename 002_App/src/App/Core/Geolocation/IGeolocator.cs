/*
 * Async location lookups built on Xamarin.Essentials Location and Placemark: the last known fix,
 * the current position, and forward and reverse geocoding.
 */
namespace App.Core.Geolocation {
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Threading;
    using System;
    using Xamarin.Essentials;

    public interface IGeolocator {
        Task<Location> GetLastKnownLocationAsync();
        /// <summary>
        /// timeout and token are both nullable and default to null, so either can be left out.
        /// </summary>
        Task<Location> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null);
        Task<IEnumerable<Location>> GetPositionsForAddressAsync(string address, string mapKey = null);
        Task<IEnumerable<Placemark>> GetAddressesForPositionAsync(Location position, string mapKey = null);
    }
}
