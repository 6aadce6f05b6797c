using System;
using System.Globalization;
using App.Core.Behaviours;
using FFImageLoading.Forms;
using TelleTix.Controls;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// The page of ImagesCarouselViewModel: its Items side by side, swiped through while IsSwipable
	/// holds, CurrentItem the one shown. Each image can be zoomed and moved by touch; while it is
	/// zoomed its IsSwipable is off, so the carousel does not swipe away.
	/// </summary>
	public class ImagesCarouselViewPage : PageBase
	{
		public ImagesCarouselViewPage()
		{
			var carousel = new CarouselView
			{
				Loop = false,
				ItemTemplate = new DataTemplate(CreateItemView)
			};
			carousel.SetBinding(ItemsView.ItemsSourceProperty, "Items");
			carousel.SetBinding(CarouselView.CurrentItemProperty, "CurrentItem", BindingMode.TwoWay);
			carousel.SetBinding(CarouselView.IsSwipeEnabledProperty, "IsSwipable");
			SetContent(carousel);
		}

		/// <summary>
		/// One item: the image whose visibility follows previewBinding, and a spinner until the
		/// image has loaded (ImageLoaded).
		/// </summary>
		protected static Grid CreateImageItem(string previewBinding)
		{
			var image = new MyCachedImage
			{
				CacheDuration = TimeSpan.FromDays(1),
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			image.SetBinding(CachedImage.SourceProperty, "Source");
			image.SetBinding(CachedImage.SuccessCommandProperty, "ImageLoadingSuccessCommand");
			image.SetBinding(CachedImage.ErrorCommandProperty, "ImageLoadingErrorCommand");

			var behavior = new MultiTouchBehavior();
			behavior.SetBinding(MultiTouchBehavior.IsScaleEnabledProperty, "IsScalable");
			behavior.SetBinding(MultiTouchBehavior.IsTranslateEnabledProperty, "IsMovable");
			behavior.SetBinding(MultiTouchBehavior.ScalingRunningProperty, "IsSwipable", BindingMode.OneWayToSource, NotBoth.Instance);
			image.Behaviors.Add(behavior);
			// Behaviors get no binding context of their own.
			image.BindingContextChanged += (s, a) => behavior.BindingContext = image.BindingContext;

			var content = new ContentView
			{
				Content = image,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				IsClippedToBounds = true
			};
			content.SetBinding(IsVisibleProperty, previewBinding);

			var spinner = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
			spinner.SetBinding(ActivityIndicator.IsRunningProperty, "ImageLoaded", converter: NotBoth.Instance);
			spinner.SetBinding(IsVisibleProperty, "ImageLoaded", converter: NotBoth.Instance);

			return new Grid { Children = { content, spinner } };
		}

		protected virtual View CreateItemView() => CreateImageItem("PreviewVisible");

		/// <summary>
		/// Negates a flag both ways.
		/// </summary>
		private class NotBoth : IValueConverter
		{
			public static readonly NotBoth Instance = new NotBoth();

			public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
		}
	}
}
