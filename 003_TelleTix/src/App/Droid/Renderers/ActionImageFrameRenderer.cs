/*
 * Android renderer for ActionImageFrame that reuses the chat frame renderer. Whenever a new
 * element is attached, it replays a Background property change so the inherited property handling
 * also covers the element's starting background.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TelleTix.Renderers;
using App.Droid.Extensions;
using static App.Core.Resource.ClrString;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;


[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.ActionImageFrame), typeof(App.Droid.Renderers.ActionImageFrameRenderer))]

namespace App.Droid.Renderers
{
    public class ActionImageFrameRenderer : ChatFrameRenderer
    {
        public ActionImageFrameRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            // Element is null when the renderer is being detached, so the replay only runs for a
            // live element.
            if (Element != null)
            {
                OnElementPropertyChanged(Element, new PropertyChangedEventArgs("Background"));
            }
        }
    }
}
