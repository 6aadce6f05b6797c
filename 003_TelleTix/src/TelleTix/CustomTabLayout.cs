/*
 * Provides a tab strip that switches to fixed mode, where tabs share the width, when every tab
 * sized at the widest tab's measured width would fit across the screen. It measures normally
 * first, then reads the tab widths from the strip's first child.
 */
namespace TelleTix
{
    using System;
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.Runtime;
    using Android.Widget;
    using Google.Android.Material.Tabs;
    using TelleTix.Core.Ioc;
    using global::App.Core.DevicePlatform;

    [Register("app.CustomTabLayout")]
    public class CustomTabLayout : TabLayout
    {
        public CustomTabLayout(Context context) : base(context)
        {
        }

        public CustomTabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomTabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// Example: three tabs whose widest measures 200 total 600, which is less than a reported
        /// screen width of 1080, so the mode becomes fixed. Nothing here sets the mode back, and
        /// errors leave it unchanged.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            try
            {
                if (TabCount == 0)
                    return;

                View view = GetChildAt(0);
                int itemWidth = 0;

                if (view is ViewGroup viewGroup)
                {
                    for (int i = 0; i < viewGroup.ChildCount; ++i)
                    {
                        View innerViewGroup = viewGroup.GetChildAt(i);
                        itemWidth = Math.Max(itemWidth, innerViewGroup.MeasuredWidth);
                    }
                }

                int itemTotalWidth = itemWidth * TabCount;

                var deviceWidth = Resolver.Resolve<IDevicePlatform>().GetScreenWidth();

                if (itemTotalWidth < deviceWidth)
                {
                    TabMode = TabLayout.ModeFixed;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
