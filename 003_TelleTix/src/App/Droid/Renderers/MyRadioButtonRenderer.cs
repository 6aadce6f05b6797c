/*
 * Styles MyRadioButton on Android. The native button is tinted with the theme accent colour, and
 * its background is replaced with a transparent InputBackgroundDrawable. The background is set
 * when the element is attached and again whenever IsFocused changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Content.Res;
using static TelleTix.GuiHelper;
using TelleTix.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FontAttributes = Xamarin.Forms.FontAttributes;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Pages.MyRadioButton), typeof(App.Droid.Renderers.MyRadioButtonRenderer))]

namespace App.Droid.Renderers
{
    public class MyRadioButtonRenderer : RadioButtonRenderer
    {
        public MyRadioButtonRenderer(Context context) : base(context)
        {
        }

        void SetBorder()
        {
            // Guards calls made before a native control exists.
            if (Control == null)
                return;

            var border = new InputBackgroundDrawable(Color.Transparent.ToAndroid());
            Control.Background = border;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<RadioButton> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                return;
            }

            // The accent is read once per element change, so later accent changes are not picked
            // up here.
            Control.ButtonTintList = ColorStateList.ValueOf(Colors.Accent.ToAndroid());

            SetBorder();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "IsFocused")
                SetBorder();
        }
    }
}
