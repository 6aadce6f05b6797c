/*
 * Navigation page renderer for a transparent toolbar that lets page content extend under both the
 * toolbar and the status bar. The bar height is set to the action bar size plus the status bar
 * height, and the toolbar is padded down by the status bar height. Every other child is laid out
 * over the full area. Pop and pop-to-root always run without animation, and the page is flagged
 * while the base layout runs.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using AndroidX.AppCompat.Widget;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using Android.Graphics;
#pragma warning disable CS0612 // Typ oder Element ist veraltet

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AndroidXNavigationPageRenderer = AndroidX.AppCompat.Widget.Toolbar;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using Color = Xamarin.Forms.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Views.Layout.TransparentToolbarNavPage), typeof(App.Droid.renderers.TransparentToolbarNavPageRenderer))]

namespace App.Droid.renderers
{
    public class TransparentToolbarNavPageRenderer : BadgeNavigationPageRenderer
    {
        int _statusbarHeight;
        public TransparentToolbarNavPageRenderer(Context context) : base(context)
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            if (Element != null)
            {
                Xamarin.Forms.PlatformConfiguration.AndroidSpecific.AppCompat.NavigationPage.SetBarHeight(Element, ActionBarHeight());
            }
        }

        int ActionBarHeight()
        {
            var resource = App.Core.Resource.Attribute.actionBarSize;
            using (TypedValue tv = new TypedValue())
            {

                var height = 0;


                if (Context.Theme.ResolveAttribute(resource, tv, true))
                {
                    // Converts the theme's actionBarSize to pixels; for example, 168 px plus a 72
                    // px status bar gives a bar height of 240 px.
                    height = TypedValue.ComplexToDimensionPixelSize(tv.Data, Resources.DisplayMetrics);

                }

                if (height > 0)
                {
                    return height + GetStatusBarHeight();
                }
                else
                {
                    // If the attribute is missing or resolves to zero, a fixed dp value chosen by
                    // orientation is used, without adding the status bar.
                    return (int)Context.ToPixels(Device.Info.CurrentOrientation.IsPortrait() ? 56 : 48);
                }
            }
        }

        int GetStatusBarHeight()
        {
            // The height is cached after the first non-zero lookup; a zero result is looked up
            // again on the next call.
            if (_statusbarHeight > 0)
                return _statusbarHeight;
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                _statusbarHeight = Resources.GetDimensionPixelSize(resourceId);
            }
            return _statusbarHeight;
        }

        IPageController PageController => Element;

        TelleTix.Views.Layout.TransparentToolbarNavPage CustomNavigationPage => Element as TelleTix.Views.Layout.TransparentToolbarNavPage;
        protected override Task<bool> OnPopViewAsync(Page page, bool animated)
        {
            return base.OnPopViewAsync(page, false);
        }
        protected override Task<bool> OnPopToRootAsync(Page page, bool animated)
        {
            return base.OnPopToRootAsync(page, false);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // The flag is raised only while the base layout runs and is lowered right after it.
            CustomNavigationPage.IgnoreLayoutChange = true;
            _toolbar?.SetPadding(0, GetStatusBarHeight(), 0, 0);

            base.OnLayout(changed, l, t, r, b);
            CustomNavigationPage.IgnoreLayoutChange = false;

            var height = b - t;

            // ContainerArea is given in device-independent units and covers the whole renderer,
            // including the toolbar area.
            PageController.ContainerArea = new Rectangle(0, 0, Context.FromPixels(r - l), Context.FromPixels(height));

            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child is AndroidX.AppCompat.Widget.Toolbar)
                    continue;
                // Non-toolbar children are stretched from the origin to r and b, which places them
                // underneath the toolbar.
                child.Layout(0, 0, r, b);
            }
        }
    }
}
