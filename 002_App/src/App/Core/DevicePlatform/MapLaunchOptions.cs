namespace App.Core.DevicePlatform
{
    /// <summary>
    /// How the maps app opens a place: under which name and with which route mode.
    /// </summary>
    public class MapLaunchOptions
    {
        public string Name { get; set; }

        public NavigationMode NavigationMode { get; set; }
    }
}
