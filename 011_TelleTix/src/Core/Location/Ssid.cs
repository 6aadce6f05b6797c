/*
 * Holds a Wi-Fi network's name (SSID) and access point identifier (BSSID) as plain strings.
 */
namespace TelleTix.Core.Location
{
	public class Ssid
	{
		public string SSID { get; set; }
		public string BSSID { get; set; }
	}
}
