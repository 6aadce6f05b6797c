using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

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


            // Background is cleared only when the first element is attached.
            if (e.OldElement == null)
                Control.Background = null;
        }
    }
}
