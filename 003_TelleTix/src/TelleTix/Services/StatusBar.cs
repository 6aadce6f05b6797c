/*
 * Reads the Android status bar height in density-independent units and caches it after the first
 * non-zero result.
 */
using System;
using TelleTix.Core;

namespace TelleTix.Services
{
    public class StatusBar : IStatusBar
    {
        private int _height;

        public int GetHeight()
        {
            // 0 counts as not yet known, so a missing resource is looked up again on every call.
            if (_height == 0)
            {
                _height = GetHeightImpl();
            }
            return _height;
        }

        private static Int32 GetHeightImpl()
        {
            var act = Xamarin.Essentials.Platform.CurrentActivity;
            Int32 result = 0;

            int resourceId = act.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                // The pixel size is divided by density and truncated: 63 px at density 2.625 gives
                // 24.
                result = (int)(act.Resources.GetDimensionPixelSize(resourceId) / act.Resources.DisplayMetrics.Density);
            }

            return result;
        }
    }
}
