using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.IncomingEvents;

namespace TelleTix.ViewModels.QrCode;

public class DefaultBarCodeHandler : BarCodeHandler
{
   private readonly IAppLinkHelper _app;
   
   public DefaultBarCodeHandler(IAppLinkHelper app)
   {
      _app = app;
   }
   
   /// <summary>
   /// Wraps the raw scanned text as a link scanned with the camera and returns OpenInApp's result.
   /// </summary>
   public override Task<bool> Handle(string text)
      => _app.OpenInApp(new LinkData(text, EventSource.Camera));
}
