/*
 * Android popup renderer that redoes layout when the popup's parent changes height. On element
 * change it subscribes VerifyPageHeight to a stream built from the parent's Height changes, and
 * each notification compares heights.
 */
using System;
using System.Reactive.Linq;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Rg.Plugins.Popup.Droid.Renderers;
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
            // Subscribes only when an element is attached; a null parent leaves no subscription.
            Element?.Parent?.MyWhenAnyPropertyChanged(nameof(Element.Height)).ToWeakObservable(this)
                .Subscribe(VerifyPageHeight);
        }

        private void VerifyPageHeight(Element x) 
        {
            if (Element == null) return;
            // A parent that isn't a Page, or that already has the popup's height, causes no
            // layout.
            if (x is Page page && page.Height != Element.Height)
            {
                // Bounds are in Forms units, so each edge is converted to pixels and truncated to
                // int.
                OnLayout(true, (int)Context.ToPixels(Element.Bounds.Left), (int)Context.ToPixels(Element.Bounds.Top),
                    (int)Context.ToPixels(Element.Bounds.Right), (int)Context.ToPixels(Element.Bounds.Bottom));
            }
        }
    }
}
