using Xamarin.Forms.Platform.Android;

namespace App.Droid.Extensions
{
    /// <summary>
    /// Sizes given in device-independent units, in the screen's pixels.
    /// </summary>
    public static class DpExtensions
    {
        public static int DpToPixels(this double dp)
        {
            return (int)Android.App.Application.Context.ToPixels(dp);
        }
    }
}
