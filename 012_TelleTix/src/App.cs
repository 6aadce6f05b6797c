/*
 * Application class that lets iOS pan gestures be recognized alongside other gestures; resuming
 * simply defers to the base.
 */
using App.Core;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace TelleTix
{
    public sealed class App : AppBase
    {
        public App()
        {
            iOSSpecific.Application.SetPanGestureRecognizerShouldRecognizeSimultaneously(this, true);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
