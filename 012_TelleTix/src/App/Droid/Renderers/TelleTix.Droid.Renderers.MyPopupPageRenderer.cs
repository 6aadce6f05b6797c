using System;
using System.Reactive.Linq;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using App.Extensions;
using Xamarin.Forms;

namespace App.Droid.Renderers
{
    public class MyPopupPageRenderer : PopupPageRenderer
    {
        public MyPopupPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);
            if (Element == null) return;
            // Watches Height on the parent, not on the popup page itself.
            Element?.Parent?.MyWhenAnyPropertyChanged(this, nameof(Element.Height))
                .Subscribe(VerifyPageHeight);
        }

        private void VerifyPageHeight(Element x) 
        {
            if (Element == null) return;
            // Re-lays out only when the parent's height differs from the popup's, converting the
            // popup bounds to pixels.
            if (x is Page page && page.Height != Element.Height)
            {
                OnLayout(true, Element.Bounds.Left.ToPixels(Context), Element.Bounds.Top.ToPixels(Context),
                    Element.Bounds.Right.ToPixels(Context), Element.Bounds.Bottom.ToPixels(Context));
            }
        }
    }
}
