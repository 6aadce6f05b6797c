/*
 * Overrides the brightness of the current activity's window and can restore it later. The
 * brightness from before the first override is remembered. Later Set calls while an override is
 * active keep that original value, so StopOverride returns to it and not to an intermediate level.
 * Failures are logged and not thrown.
 */
using System;
using Android.Views;
using TelleTix.Core;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using Platform = Xamarin.Essentials.Platform;

namespace TelleTix.Services
{
    public class ScreenBrightnessService : IScreenBrightnessService
    {
        private bool brightnessOverrideIsActive;
        private BrightnessOverride _brightnessOverride;

        public bool IsSupported => true;

        public void Set(Brightness brightness)
        {
            try
            {
                // During an active override, the stored OldBrightness is carried forward. After
                // Set(a) then Set(b), StopOverride restores the level from before a.
                var cb = brightnessOverrideIsActive ? _brightnessOverride.OldBrightness : Current;
                // The flag is set before SetImpl, so it stays active even when there is no window
                // to apply to.
                brightnessOverrideIsActive = true;
                _brightnessOverride = new BrightnessOverride(cb, brightness);
                SetImpl(brightness);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        private void SetImpl(Brightness brightness)
        {
            var win = Platform.CurrentActivity?.Window;
            if (win == null)
            {
                return ;
            }

            var bright = new WindowManagerLayoutParams();
            // The window layout is copied, changed, and assigned back as a whole, because
            // assigning Attributes is what makes the window apply the new brightness.
            bright.CopyFrom(win.Attributes);
            bright.ScreenBrightness = (float)brightness.Value;
            win.Attributes = bright;
        }

        public void StopOverride()
        {
            try
            {
                if (!IsOverrideActive)
                    return;
                SetImpl(_brightnessOverride.OldBrightness);
                // Cleared only after the restore succeeds; if SetImpl throws, the override still
                // counts as active.
                brightnessOverrideIsActive = false;
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        public Brightness Current
        {
            get
            {
                try
                {
                    var bright = Platform.CurrentActivity?.Window.Attributes.ScreenBrightness;
                    // With no current activity the value is -1, which Android treats as no
                    // brightness override.
                    return new Brightness(bright ?? -1);
                }
                catch (Exception e)
                {
                    Logger.Exception(this, e);
                }

                return new Brightness(-1);
            }
        }

        public bool IsOverrideActive => brightnessOverrideIsActive;
    }
}
