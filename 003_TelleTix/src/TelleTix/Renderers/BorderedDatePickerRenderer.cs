/*
 * Renders every Forms DatePicker with a transparent input background drawable in place of the
 * native one. The drawable is applied when an element is attached and again whenever the focus
 * changes. It builds on MyDatePickerRenderer, so that class's dialog and padding handling also
 * apply.
 */
using System.ComponentModel;
using App.Droid.Gui;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.DatePicker), typeof(TelleTix.Renderers.BorderedDatePickerRenderer))]

namespace TelleTix.Renderers
{
    public class BorderedDatePickerRenderer : MyDatePickerRenderer
    {
        private DatePicker _entry;

        public BorderedDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            _entry = e.NewElement;

            SetBorder();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "IsFocused")
            {
                SetBorder();
            }
        }

        /// <summary>
        /// Does nothing until an element has been set. A new drawable is built on each call, and
        /// the control's current padding is copied onto it before it becomes the background.
        /// </summary>
        private void SetBorder()
        {
            if (_entry == null)
            {
                return;
            }

            var bg = new InputBackgroundDrawable(Xamarin.Forms.Color.Transparent.ToAndroid());
            bg.SetPadding(Control.PaddingLeft, Control.PaddingTop, Control.PaddingRight, Control.PaddingBottom);
            Control.Background = bg;
        }
    }
}
