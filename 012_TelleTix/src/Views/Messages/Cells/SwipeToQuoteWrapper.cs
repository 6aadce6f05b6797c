/*
 * Wraps a chat item view in a padded, transparent swipe container. Its one swipe item shows a
 * reply icon tinted in the chat date colour. The swipe item and the wrapper both run
 * ChatItem.SwipeCommand, and swiping is disabled while that command is null.
 */
using App.Core.Controls;
using FFImageLoading.Transformations;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
	public class SwipeToQuoteWrapper : MySwipeView
	{
		public SwipeToQuoteWrapper(View inner, Thickness padding)
		{
			// The inner view is nested in a padded ContentView, so the padding stays inside the
			// swipeable area.
			Content = new ContentView
			{
				Padding = padding,
				Content = inner,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};

			BackgroundColor = Color.Transparent;

			var swipeView = new SwipeItemView()
			{
				BackgroundColor = GuiHelper.Colors.ChatBackground
			};

			swipeView.SetBinding(SwipeItemView.CommandProperty, nameof(ChatItem.SwipeCommand));
			this.SetBinding(CommandProperty, nameof(ChatItem.SwipeCommand));

			const int imageSize = 35; 
			swipeView.Content = new VerticalStack(new MyCachedImage
			{
				Source = "assets/all/toolbar/toolbar_reply.png",
				WidthRequest = imageSize,
				HeightRequest = imageSize,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Transformations = new System.Collections.Generic.List<FFImageLoading.Work.ITransformation>()
				{
					new TintTransformation(GuiHelper.Colors.ChatDateTextColor.ToHex())
					{
						// Paints the icon in solid ChatDateTextColor.
						EnableSolidColor = true
					}
				}
			})
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			AddItem(swipeView);
			HorizontalOptions = LayoutOptions.FillAndExpand;
			// NotNullConverter turns a missing SwipeCommand into IsEnabled false, so items without
			// a command cannot be swiped.
			this.SetBinding(IsEnabledProperty, nameof(ChatItem.SwipeCommand), converter: InstancedValueConverter<NotNullConverter>.Instance);
		}
	}
}
