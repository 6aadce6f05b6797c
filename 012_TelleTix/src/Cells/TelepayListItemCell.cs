/*
 * Lays out a Telepay list row in a four-column grid: an image, a stacked title and details, a
 * notification count, and a date, then passes the grid to SetView. Bindings use member names of
 * TelepayIndexListItem. Both aliases below refer to that same type.
 */
using App.Controls;
using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Views;
using Xamarin.Forms;
using TelepayListItemModel = TelleTix.ViewModels.Telepay.TelepayIndexListItem;
using NotificationListItemModel = TelleTix.ViewModels.Telepay.TelepayIndexListItem;

namespace TelleTix.Cells
{
	public class TelepayListItemCell : NavigatableListItemCell
	{
		public TelepayListItemCell(double imageSize)
		{
			var img = new ListItemCachedImage(imageSize, default(Thickness));
			// Removing the transformations binding keeps the cached image from taking
			// transformations from the bound item.
			img.RemoveBinding(CachedImage.TransformationsProperty);
			var frame = new ActionImageFrame(imageSize, img, nameof(NotificationListItemModel.ImagePath)) { Margin = ListImageMargin, };

			var lblTitle = new TelleTixListItemTitleLabel { VerticalOptions = LayoutOptions.Center };

			var lblDetails = new ActionListItemDetailsLabel
			{
				FontSize = GuiHelper.Styling.ListItemDetailFontSize,
				FontFamily = GuiHelper.Styling.FontFamily,
				TextColor = Colors.ListItemDetailTextColor
			};

			var lblDate = new ListItemDateLabel { FontFamily = TelleTixFonts.FontFamily };

			var innerGrid = new CompressedGrid { ColumnSpacing = 0d, RowSpacing = 0d };
			var rowDef = new RowDefinition();
			// Each inner row's height is derived from its text through the converter, letting an
			// empty title or details row collapse instead of reserving space.
			rowDef.SetBinding(RowDefinition.HeightProperty, new Binding(nameof(TelepayListItemModel.FormattedText), converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance));
			innerGrid.RowDefinitions.Add(rowDef);
			var rowDef2 = new RowDefinition();
			rowDef2.SetBinding(RowDefinition.HeightProperty, new Binding(nameof(TelepayListItemModel.FormattedDetails), converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance));
			innerGrid.RowDefinitions.Add(rowDef2);
			innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), });
			// Title sits in the first row and details in the second, matching the two bound row
			// definitions in order.
			innerGrid.Add(lblTitle, 0, 0);
			innerGrid.Add(lblDetails, 0, 1);

			var onNotificationLayout = new TelleTixNotificationLayout(nameof(NotificationListItemModel.NotificationsCount));

			var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0, Padding = TelleTixSizes.GridPadding, BackgroundColor = Colors.UnevenListItemRowBackground };
			// The single star row fills the cell height. Of the four columns, only the one holding
			// the inner grid is star-sized, so the image, notification layout and date keep their
			// natural widths at the edges.
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), });
			grid.Add(frame, 0, 0);
			grid.Add(innerGrid, 1, 0);
			grid.Add(onNotificationLayout, 2, 0);
			grid.Add(lblDate, 3, 0);
			SetView(grid);
		}
	}
}
