/*
 * Restyles every Xamarin.Forms SearchBar on Android. Vertical padding is removed, the icon colour
 * is set, and the background is swapped for a transparent InputBackgroundDrawable with the
 * platform search plate cleared. An exception from the base OnElementChanged is logged, and
 * styling still proceeds if a control exists. Placeholder colour changes recolour the icon, and
 * focus changes reapply the border.
 */
using Android.Content;
using App.Droid.Renderers;
using static TelleTix.GuiHelper;
using TelleTix.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TelleTix.Core.Logging;
using Exception = System.Exception;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.SearchBar), typeof(App.Droid.Renderers.MySearchBarRenderer))]

namespace App.Droid.Renderers
{
    public partial class MySearchBarRenderer: SearchBarRenderer
    {
        public MySearchBarRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
        {
            try
            {
                base.OnElementChanged(e);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }

            if (Control != null)
            {
                Control?.SetPadding(Control.PaddingLeft, 0, Control.PaddingRight, 0);
                SetIconColor();
                SetBorder();
            }
        }


        private void SetBorder(bool? focused = null)
        {
            if (Control == null)
                return;

            //remove the little grey thing
            //https://stackoverflow.com/a/53675151
            var searchPlateId = Resources.GetIdentifier("android:id/search_plate", null, null);
            // The plate is looked up by its platform resource name. If it is not found,
            // FindViewById yields null and the call is skipped.
            Control.FindViewById(searchPlateId)?.SetBackgroundColor(Android.Graphics.Color.Transparent);

            var border = new InputBackgroundDrawable(Color.Transparent.ToAndroid());
            Control.Background = border;
        }
        
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes that arrive without both a control and an element skip even the base
            // handler.
            if (Control == null || Element == null)
                return;

            base.OnElementPropertyChanged(sender, e);

            if (Control != null)
            {
                if (e.PropertyName == SearchBar.PlaceholderColorProperty.PropertyName)
                {
                    SetIconColor();
                    // Each handled property returns early, so one change triggers only its own
                    // restyle.
                    return;
                }

                if (e.PropertyName == "IsFocused")
                {
                    SetBorder();
                    return;
                }
            }
        }

    }
}
