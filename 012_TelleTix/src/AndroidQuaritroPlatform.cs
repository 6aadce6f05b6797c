using System.Linq;
using Android.Content;
using Android.Net.Wifi;
using TelleTix.Core;
using TelleTix.Core.Location;
using Xamarin.Essentials;

namespace TelleTix
{
	/// <summary>
	/// The shared core's platform services on the Android host: the check-in client and the current
	/// network.
	/// </summary>
	public class AndroidQuaritroPlatform : WmKeeperPlatformBase
	{
		/// <summary>
		/// The check-in service tells its clients apart by platform; this is the Android client.
		/// </summary>
		private const int AndroidCheckInClientId = 1;

		public override int GetCheckInClientId() => AndroidCheckInClientId;

		public override NetworkData GetNetworkData()
		{
			var wifi = Platform.AppContext.GetSystemService(Context.WifiService) as WifiManager;
			var info = wifi?.ConnectionInfo;
			return new NetworkData
			{
				// Android quotes the name of a network it can decode.
				Ssid = info?.SSID?.Trim('"'),
				Bssid = info?.BSSID,
				Connected = Connectivity.NetworkAccess == NetworkAccess.Internet,
			};
		}
	}
}
