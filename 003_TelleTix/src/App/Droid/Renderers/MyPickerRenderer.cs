/*
 * Restyles every Xamarin.Forms Picker on Android. The native control's background becomes a
 * right-aligned dropdown arrow, its right padding is held at 84, and the title is shown as a
 * space-padded hint. The arrow bitmap is decoded and scaled once per renderer in the constructor.
 * Border, hint and padding are applied when the element changes; the hint and padding are
 * reapplied on every property change.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using App.Droid.Renderers;
using Java.Lang;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Tracking;
using static TelleTix.GuiHelper;
using TelleTix.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using Exception = System.Exception;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Picker), typeof(App.Droid.Renderers.MyPickerRenderer))]

namespace App.Droid.Renderers
{
    public class MyPickerRenderer : PickerRenderer
    {
        private readonly Bitmap _dropdownBitmap;
        private const int ImageSizeDp = 40;
        private const int RightPadding = 84;
        private Drawable originalBackground = null;
        readonly int _ddSize;
        private Picker _entry;

        public MyPickerRenderer(Context context) : base(context)
        {
            // Converts 40 dp to pixels for the current density, e.g. 80 px at density 2. The arrow
            // is scaled to a square of this size.
            _ddSize = (int)context.ToPixels(ImageSizeDp);

            // A positive theme resource id overrides the bundled arrow. SetBorder tints the arrow
            // only when that id is 0.
            var ddResId = Colors.AndroidDropdownArrowResourceId > 0 ? Colors.AndroidDropdownArrowResourceId : Resource.Drawable.dropdownArrow;
            var bitmap = BitmapFactory.DecodeResource(context.Resources, ddResId);
            _dropdownBitmap = Bitmap.CreateScaledBitmap(bitmap, _ddSize, _ddSize, false);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "IsFocused")
                SetBorder();

            SetFakeHint();
            SetPadding();
        }

        private void SetFakeHint()
        {
            try
            {
                if (Element is SmallPicker)
                {
                    Control.Hint = Element.Title;
                    return;
                }

                if (Element.SelectedIndex >= 0)
                {
                    // With a selection made, the hint is 27 spaces, so no title text shows.
                    Control.Hint = new string(' ', 27);
                    return;
                }

                var tLength = Element.Title?.Length ?? 0;
                var toAdd = 27 - tLength;
                // Titles shorter than 27 characters are padded with spaces to 27, so "City" gets
                // 23 spaces. Longer or null titles are used as they are.
                Control.Hint = toAdd > 0 ? Element.Title + new string(' ', toAdd) : Element.Title;
            }
            catch (Exception e)
            {
                TelleTix.Core.Tracking.Tracker.Report(e);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (originalBackground == null)
                originalBackground = Control.Background;

            _entry = e.NewElement;

            SetBorder();
            SetFakeHint();

            if (Element.IsSet(Picker.TitleColorProperty))
                Control.SetHintTextColor(Element.TitleColor.ToAndroid());

            SetPadding();
        }

        private void SetPadding()
        {
            // Sets top and bottom padding to 0, and does so only when the right padding differs,
            // so repeated property changes don't keep re-setting it.
            if (Control.PaddingRight != RightPadding)
                Control.SetPadding(Control.PaddingLeft, 0, RightPadding, 0);
        }
        
        void SetBorder()
        {
            if (_entry == null)
                return;

            new InputBackgroundDrawable(Color.Transparent.ToAndroid())
                .SetPadding(Control.PaddingLeft, Control.PaddingTop, ImageSizeDp, Control.PaddingBottom);

            var b = new BitmapDrawable(_dropdownBitmap)
            {
                Gravity = GravityFlags.Right
            };

            if (TelleTix.GuiHelper.Colors.AndroidDropdownArrowResourceId == 0)
                b.SetColorFilter(TelleTix.GuiHelper.Colors.PlaceholderColor.ToAndroid(), PorterDuff.Mode.SrcAtop);

            // The single-layer drawable holding the arrow replaces the control's whole background.
            var ld = new LayerDrawable(new Drawable[] { b });

            Control.Background = ld;
        }
    }
}
