/*
 * Serves as the base date picker renderer: it relabels the dialog's negative button with a
 * localized cancel text and removes the native control's top and bottom padding. On Lollipop
 * devices from the one manufacturer it checks for, it switches the resources' locale to the code
 * passed below while the picker is alive. The previous locale is kept in _oldLocale and restored
 * on dispose.
 */
using Android.App;
using Android.Content;
using Java.Util;
using Xamarin.Forms.Platform.Android;
using Resx;
using Android.OS;

namespace TelleTix.Renderers
{
    public class MyDatePickerRenderer : DatePickerRenderer
    {
        /// <summary>
        /// Source: http://forums.xamarin.com/discussion/comment/99424/#Comment_99424
        /// </summary>
        protected override DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            DatePickerDialog datePickerDialog = base.CreateDatePickerDialog(year, month, day);
            datePickerDialog?.SetButton((int)DialogButtonType.Negative, SR.Alert_Confirm_Cancel, datePickerDialog);
            return datePickerDialog;
        }

        /// <summary>
        /// Holds the locale in effect before the switch. Null means there is nothing to restore,
        /// and it keeps repeated element changes from overwriting the saved value.
        /// </summary>
        private Locale _oldLocale;

        public MyDatePickerRenderer(Context context)
            : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);

            var l = Context.Resources.Configuration.Locale;
            // Switches only when the device check passes, the current language differs from the
            // code given to Locale below, and no earlier locale has been saved.
            if (IsBrokenSamsungDevice() && l.Language != "us" && _oldLocale == null)
            {
                _oldLocale = l;
                UpdateConfiguration(new Locale("us"));
            }

            // Zeroes the top and bottom padding and keeps the left and right values.
            Control?.SetPadding(Control.PaddingLeft, 0, Control.PaddingRight, 0);
        }

        protected override void Dispose(bool disposing)
        {
            var l = Context.Resources.Configuration.Locale;
            // Restores only when this renderer saved a locale and the current language differs
            // from it.
            if (IsBrokenSamsungDevice() && _oldLocale != null && l.Language != _oldLocale.Language)
            {
                UpdateConfiguration(_oldLocale);
                _oldLocale = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a configuration holding only the given locale and applies it to the context's
        /// resources.
        /// </summary>
        private void UpdateConfiguration(Locale l)
        {
            var c = new Android.Content.Res.Configuration
            {
                Locale = l
            };

            Context.Resources.UpdateConfiguration(c, null);
        }

        /// <summary>
        /// True on API levels 21 and 22 when the manufacturer string matches, compared
        /// case-insensitively.
        /// </summary>
        private static bool IsBrokenSamsungDevice()
        {
            return Build.Manufacturer.Equals("samsung", System.StringComparison.OrdinalIgnoreCase)
                && IsBetweenAndroidVersions(BuildVersionCodes.Lollipop, BuildVersionCodes.LollipopMr1);
        }

        private static bool IsBetweenAndroidVersions(BuildVersionCodes min, BuildVersionCodes max)
        {
            return (int)Build.VERSION.SdkInt >= (int)min && (int)Build.VERSION.SdkInt <= (int)max;
        }
    }
}
