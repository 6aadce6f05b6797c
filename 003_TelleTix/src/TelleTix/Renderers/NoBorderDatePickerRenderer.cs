/*
 * Renders MyDatePicker with no native background, on top of MyDatePickerRenderer's dialog and
 * padding handling.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.Views.FormFields.MyDatePicker), typeof(TelleTix.Renderers.NoBorderDatePickerRenderer))]

namespace TelleTix.Renderers
{
    public class NoBorderDatePickerRenderer : MyDatePickerRenderer
    {
        public NoBorderDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);


            // The background is removed only when the renderer gets its first element, not when
            // one element replaces another.
            if (e.OldElement == null)
                Control.Background = null;
        }
    }
}
