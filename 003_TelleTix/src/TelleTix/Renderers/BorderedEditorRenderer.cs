/*
 * Renders MyEditor controls with a transparent input background drawable in place of the native
 * one. The drawable is set when an element is attached and again on each focus change.
 */
using System.ComponentModel;
using App.Droid.Gui;
using Android.Content;
using App.Droid.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.Views.FormFields.MyEditor), typeof(TelleTix.Renderers.BorderedEditorRenderer))]

namespace TelleTix.Renderers
{
    public class BorderedEditorRenderer : EditorRenderer
    {
        private Editor _entry;

        public BorderedEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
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
        /// Does nothing until an element has been set. Otherwise it builds a fresh drawable each
        /// time, and unlike the date picker version it copies no padding onto it.
        /// </summary>
        private void SetBorder()
        {
            if (_entry == null)
            {
                return;
            }

            var bg = new InputBackgroundDrawable(Xamarin.Forms.Color.Transparent.ToAndroid());
            Control.Background = bg;
        }
    }
}
