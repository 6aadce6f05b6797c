using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	/// <summary>
	/// Badge showing a bound count, shown only when that count is not zero.
	/// </summary>
	public class NotificationLayout : Frame
	{
		public NotificationLayout(string binding)
			: this(binding, GuiHelper.Colors.MenuNotificationBadge)
		{
		}

		public NotificationLayout(string binding, Color background)
		{
			BackgroundColor = background;
			VerticalOptions = LayoutOptions.Center;
			Padding = new Thickness(5);
			Margin = new Thickness(4, 0);
			HasShadow = false; // Must do for frames to work with right swipe
			// enforces the fact that we suppress this layout if the count is 0
			IsVisible = false;
			this.SetBinding(IsVisibleProperty, binding, converter: InstancedValueConverter<NotZeroConverter>.Instance);
			var countLabel = new Label
			{
				FontSize = GuiHelper.Styling.ListItemTitleFontSize,
				FontFamily = GuiHelper.Styling.FontFamily,
				TextColor = GuiHelper.Colors.MenuNotificationBadgeText,
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			countLabel.SetBinding(Label.TextProperty, binding);
			Content = countLabel;
		}
	}
}
