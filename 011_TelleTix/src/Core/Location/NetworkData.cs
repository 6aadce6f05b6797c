namespace TelleTix.Core.Location
{
	/// <summary>
	/// The device's current network as the platform reports it for check-in events: the Wi-Fi
	/// network name and access point, and whether the device is connected.
	/// </summary>
	public class NetworkData
	{
		public string Ssid { get; set; }
		public string Bssid { get; set; }
		public bool Connected { get; set; }
	}
}
