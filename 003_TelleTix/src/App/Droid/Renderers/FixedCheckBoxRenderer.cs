/*
 * Checkbox renderer that ignores element property changes once its native control is gone, and
 * otherwise defers to the standard checkbox renderer.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using App.Droid.Extensions;
using AButton = Android.Widget.Button;
using Android.Widget;
using AndroidX.AppCompat.Widget;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.CheckBox), typeof(App.Droid.Renderers.FixedCheckBoxRenderer))]

namespace App.Droid.Renderers
{
    public class FixedCheckBoxRenderer : CheckBoxRenderer
    {
     

        /// <summary>
        /// The handle and ownership arguments are not used; the renderer is built on the
        /// application context.
        /// </summary>
        public FixedCheckBoxRenderer(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(Android.App.Application.Context)
        {
             
        }

     

        public FixedCheckBoxRenderer(Context context) : base(context)
        {

        }


        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Returns when Control is null, as well as when IsDisposed reports true.
            if (Control?.IsDisposed() != false)
                return;

            base.OnElementPropertyChanged(sender, e);
        }
    }

   
}
