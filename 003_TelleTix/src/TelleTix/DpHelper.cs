namespace TelleTix
{
    /// <summary>
    /// Sizes given in Android dp as Xamarin.Forms units; on Android a Forms unit is one dp, so the
    /// value carries over as it is.
    /// </summary>
    public static class DpHelper
    {
        public static double ToXamSize(this int dp)
        {
            return dp;
        }
    }
}
