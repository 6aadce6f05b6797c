/*
 * Holds a latitude and longitude for a chat message and exposes a tap command that asks the device
 * platform to open maps at that point, with an empty name and no navigation mode.
 */
using App.Core.DevicePlatform;
using System.Windows.Input;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Core;

namespace TelleTix.ViewModels.Messages
{
  public class LocationAttachement : RepeaterViewCellBase
  {
    public double Lat { get; set; }
    public double Long { get; set; }
    public ICommand Tap { get; set; }
    public LocationAttachement(double lat, double lon)
    {
      Lat = lat;
      Long = lon;
      // Reads Lat and Long when tapped, so later changes to them are used.
      Tap = new Command(async () =>
          {
            await Core.Ioc.Resolver.Resolve<IDevicePlatform>().OpenMaps(Lat, Long, new MapLaunchOptions()
                       {
                         Name = "",
                         NavigationMode = NavigationMode.None
                       })
                      .ConfigureAwait(false);
              });
    }
  }

}
