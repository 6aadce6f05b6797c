/*
 * Shows one cached image on a page, with optional pinch-zoom and panning. The image source and its
 * load success and error commands are bound. A MultiTouchBehavior enables scale and translate from
 * IsScalable and IsMovable. The clipped container's visibility follows PreviewVisible.
 */
using App.Core.Behaviours;
using FFImageLoading.Forms;
using TelleTix;
using TelleTix.Controls;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Market
{
	public class UwpImageListViewPage : PageBase
	{
		/// <summary>
		/// Kept as a field so its binding context can be refreshed when the page's context changes.
		/// </summary>
		private readonly MultiTouchBehavior _behavior;

		public UwpImageListViewPage()
		{
            // Loaded images stay cached for one day.
            MyCachedImage image = new MyCachedImage
            {
                CacheDuration = System.TimeSpan.FromDays(1),

                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            image.SetBinding(CachedImage.SourceProperty, "Source");
            image.SetBinding(CachedImage.SuccessCommandProperty, "ImageLoadingSuccessCommand");
            image.SetBinding(CachedImage.ErrorCommandProperty, "ImageLoadingErrorCommand");

            _behavior = new MultiTouchBehavior();
            _behavior.SetBinding(MultiTouchBehavior.IsScaleEnabledProperty, "IsScalable");
            _behavior.SetBinding(MultiTouchBehavior.IsTranslateEnabledProperty, "IsMovable");
            // The behavior attaches to the image, so gestures move and scale the image itself.
            image.Behaviors.Add(_behavior);

            // IsClippedToBounds keeps a scaled or moved image inside the container's area.
            var content = new ContentView
            {
                Content = image,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                InputTransparent = false,
                IsClippedToBounds = true
            };

            content.SetBinding(IsVisibleProperty, "PreviewVisible");

            SetContent(content, "ImageLoaded");
		}

		protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // Xamarin.Forms behaviors do not take the binding context of the element they attach
            // to, so without this line the IsScalable and IsMovable bindings would not resolve.
            _behavior.BindingContext = BindingContext;

        }
	}
}
