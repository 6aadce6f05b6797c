/*
 * Navigation page renderer that puts a count badge over the toolbar's navigation icon and styles
 * the toolbar. Each toolbar added to the renderer gets the popup theme, an icon tint and a
 * layout-change hook. On every toolbar layout change, the navigation icon is rebuilt as a
 * two-layer drawable with the shared badge on top, and the overflow and menu icons are retinted.
 * Badge counts come from BadgeCount on a NavigationDetailPage element; they are read on attach and
 * on each matching property change, then applied on the main thread. A configured title font is
 * applied once to the toolbar's first title text view.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidClrString = App.Core.Resource.ClrString;
using AndroidContext = Android.Content.Context;
using AndroidGraphicsColor = Android.Graphics.Color;
using AndroidGraphicsColorFilter = Android.Graphics.ColorFilter;
using AndroidGraphicsDrawable = Android.Graphics.Drawables.Drawable;
using AndroidGraphicsLayerDrawable = Android.Graphics.Drawables.LayerDrawable;
using AndroidGraphicsPaint = Android.Graphics.Paint;
using AndroidGraphicsPorterDuff = Android.Graphics.PorterDuff;
using AndroidGraphicsRect = Android.Graphics.Rect;
using AndroidGraphicsTypeface = Android.Graphics.Typeface;
using AndroidOSBundle = Android.OS.Bundle;
using AndroidOSHandler = Android.OS.Handler;
using AndroidUtilLog = Android.Util.Log;
using AndroidVersionCodes = Android.OS.BuildVersionCodes;
using AndroidViewGroup = Android.Views.ViewGroup;
using AndroidX.AppCompat.Graphics.Drawable;
using AndroidX.AppCompat.Widget;
using Android.Graphics.Drawables;
using TelleTix;
using TelleTix.Views.Layout;
using AndroidX.AppCompat.App;
using Android.Views;
using static TelleTix.GuiHelper;
using TelleTix.Extensions;
using 	Android.Runtime;
using 	Android.Content;

using 	Xamarin.Forms.Platform.Android.AppCompat;
using NavigationPage = Xamarin.Forms.NavigationPage;
using PorterDuff = Android.Graphics.PorterDuff;

using Object = Java.Lang.Object;
using App.Droid.Extensions;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(App.Droid.renderers.BadgeNavigationPageRenderer))]

namespace App.Droid.renderers
{
    public class BadgeNavigationPageRenderer : Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer
    {
        /// <summary>
        /// Set only when a title font family is configured; subclasses read it during layout.
        /// </summary>
        protected Toolbar _toolbar;

        /// <summary>
        /// One badge instance shared by every icon this renderer builds, so a count update repaints
        /// whichever icon currently holds it.
        /// </summary>
        readonly BadgeDrawable _badge;

        public override void OnViewAdded(Android.Views.View child)
        {


            base.OnViewAdded(child);
            // Uses an exact type match, so toolbar subclasses are not hooked.
            if (!string.IsNullOrEmpty(Styling.TitleBarFontFamily) && child.GetType() == typeof(Toolbar))
            {
                _toolbar = (Toolbar)child;
                _toolbar.ChildViewAdded += Toolbar_ChildViewAdded;
            }
        }

        void Toolbar_ChildViewAdded(object sender, AndroidViewGroup.ChildViewAddedEventArgs e)
        {
            string title = Styling.TitleBarFontFamily;
            if (!string.IsNullOrEmpty(title) && e.Child.GetType() == typeof(AppCompatTextView))
            {
                ((AppCompatTextView)e.Child).Typeface = FontExtensions.ToTypeFace(title, FontAttributes.None);
                // The handler detaches after the first matching text view, so text views added to
                // the toolbar later keep their default typeface.
                _toolbar.ChildViewAdded -= Toolbar_ChildViewAdded;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            SetBadge();


        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "BadgeCount")
            {
                SetBadge();
            }
        }

        private void SetBadge()
        {
            // Any other NavigationPage type yields a count of zero, which hides the badge.
            NavigationDetailPage navigationPage = Element as NavigationDetailPage;


            // The update is posted to the main thread, so the count is set after this method
            // returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                _badge.SetCount(navigationPage?.BadgeCount ?? 0);
            });
        }

        /// <summary>
        /// The badge is created here so that SetBadge and UpdateIcon have it once an element is
        /// set.
        /// </summary>
        public BadgeNavigationPageRenderer(AndroidContext context) : base(context)
        {
            this._badge = new BadgeDrawable(context);
        }

        protected override void OnToolbarItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property changes that arrive after disposal are dropped instead of being passed to
            // the base handler.
            if (this.IsDisposed())
                return;
            base.OnToolbarItemPropertyChanged(sender, e);
        }

        protected void OnTotalCounterUpdate(int c)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                _badge.SetCount(c);
            });
        }

        public override void AddView(Android.Views.View child)
        {
            base.AddView(child);
            var toolbar = child as Toolbar;
            if (toolbar != null)
            {
                // A resource id of zero or less means no popup theme is applied.
                if (Colors.AndroidToolbarPupupThemeResourceId > 0)
                {
                    toolbar.PopupTheme = Colors.AndroidToolbarPupupThemeResourceId;
                }

                // korrekte Farben beim hamburger
   
                Drawable drawable = toolbar.NavigationIcon;
                drawable?.SetColorFilter(Colors.ToolbarOnlineTextColor.ToAndroid() ,PorterDuff.Mode.SrcAtop);
                drawable?.SetTint((int)Colors.ToolbarOnlineTextColor.ToAndroid());

                // Every layout change of this toolbar reruns UpdateIcon.
                toolbar.LayoutChange += T_LayoutChange;
            }
        }
        void T_LayoutChange(object sender, AndroidViewGroup.LayoutChangeEventArgs e)
        {
            UpdateIcon(sender);
        }

        void UpdateIcon(object sender)
        {
            try
            {
                Toolbar toolbar = sender as Toolbar;
                if (toolbar?.NavigationIcon != null)
                {
                    // With more than one page on the stack, the toolbar's current icon is kept and
                    // wrapped; at the root a hamburger is built instead.
                    if (((INavigationPageController)Element).StackDepth > 1)
                    {
                        var n = toolbar.NavigationIcon;
                        var existingLayer = n as LayerDrawable;
                        // Because this runs on every layout change, the icon may already be the
                        // layer drawable from a previous pass. Its bottom layer is unwrapped so
                        // the badge is not stacked again inside nested layers.
                        if (existingLayer != null && existingLayer.NumberOfLayers == 2 && _badge.Equals(existingLayer.GetDrawable(1)))
                            n = existingLayer.GetDrawable(0);
                        var drawerArrowDrawable = n as DrawerArrowDrawable;
                        if (drawerArrowDrawable != null)
                            drawerArrowDrawable.Color = Colors.ToolbarOnlineTextColor.ToAndroid().ToArgb();

                        n?.SetColorFilter(Colors.ToolbarOnlineTextColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
                        n?.SetTint((int)Colors.ToolbarOnlineTextColor.ToAndroid());

                        // Layer 0 is the tinted icon and layer 1 the badge, which is the shape the
                        // unwrap check above looks for.
                        LayerDrawable layerDrawable = new LayerDrawable(new Drawable[] { n, _badge });

                        toolbar.NavigationIcon = layerDrawable;

                    }
                    else
                    {
                        DrawerArrowDrawable drawerArrowDrawable = new DrawerArrowDrawable(((AppCompatActivity)Context).SupportActionBar.ThemedContext);
                        // Progress 0 draws the arrow drawable in its hamburger shape.
                        drawerArrowDrawable.Progress = 0f;
                        drawerArrowDrawable.Color = Colors.ToolbarOnlineTextColor.ToAndroid().ToArgb();
                        drawerArrowDrawable.SetColorFilter(Colors.ToolbarOnlineTextColor.ToAndroid(),PorterDuff.Mode.SrcIn);


                        LayerDrawable layerDrawable = new LayerDrawable(new Drawable[] { drawerArrowDrawable, _badge });
                        toolbar.NavigationIcon = layerDrawable;


                    }
                }

                // Overflow and menu item icons are retinted on each pass, including when the
                // navigation icon is null.
                toolbar?.OverflowIcon?.SetColorFilter(Colors.ToolbarOnlineTextColor.ToAndroid(), PorterDuff.Mode.SrcIn);

                if (toolbar?.Menu != null)
                {
                    for (var i = 0; i < toolbar.Menu.Size(); i++)
                    {
                        toolbar.Menu.GetItem(i)?.Icon?.SetColorFilter(Colors.ToolbarOnlineTextColor.ToAndroid(), PorterDuff.Mode.SrcIn);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
