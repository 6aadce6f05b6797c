/*
 * Looks up a postal address for a location's latitude and longitude with the maps geocoder. It
 * returns the first match, or null when there is none or the lookup throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core.Logging;
using Xamarin.Essentials;
using Xamarin.Forms.Maps;

namespace TelleTix.Extensions
{
	public static class PositionExtensions
	{
		public static async Task<string> TryGetAddress(this Location loc)
		{
			try
			{
				var addresses = await new Geocoder().GetAddressesForPositionAsync(new Position(loc.Latitude, loc.Longitude));
				return addresses.FirstOrDefault();
			}
			catch (Exception e)
			{
				Logger.Exception(loc, e);
				return null;
			}
		}
	}
}
