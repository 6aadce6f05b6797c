/*
 * Builds a command that opens a place in maps. It opens by coordinates when latitude and longitude
 * are both set. Otherwise it runs a Google Maps search for the name and address. A null place, an
 * empty address or one containing "http" gives no command, and failures while opening are logged,
 * not thrown.
 */
using System;
using System.Net;
using System.Windows.Input;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using Xamarin.Essentials;
using Xamarin.Forms;

using IO.Swagger.Model;

namespace Renlalix.Extensions
{
    public static class TalvoTorWebModelsMegasellerPlaceModelExtensions
    {
        public static ICommand GetOpenMapsCommand(this TalvoTorWebModelsMegasellerPlaceModel place)
        {
            var address = place?.Address;
            if (string.IsNullOrEmpty(address) || address.Contains("http", StringComparison.OrdinalIgnoreCase)) return null;
            // Trimming drops a stray leading comma and space, e.g. a null name with "Main St"
            // gives "Main St".
            address = $"{place.Name}, {address}".Trim(',', ' ');
            
            return new Command(async () =>
            {
                try
                {
                    if (place != null && place.Latitude.HasValue && place.Longitude.HasValue)
                    {
                        await Map.OpenAsync(new Location(place.Latitude.Value, place.Longitude.Value));
                    }
                    else
                    {
                        var url = WebUtility.UrlEncode(address);
                        await Launcher.OpenAsync(new Uri("https://maps.google.com/maps?q=" + url));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception(place, ex);
                }
            });
        }
    }
}
