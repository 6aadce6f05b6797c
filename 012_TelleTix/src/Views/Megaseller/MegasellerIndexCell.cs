/*
 * Builds the list-mode row for an item: an image frame on the left and a stacked title, details
 * and date on the right, arranged in a two-column grid that is handed to the base cell through
 * SetView.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
	public class MegasellerIndexCell : NavigatableListItemCell
	{
		public MegasellerIndexCell()
		{
			var actionSize = GuiHelper.Styling.ListItemActionFrameImageSize;
			// The same size is given to the image and its frame, so the picture fills the frame,
			// cropped by AspectFill rather than letterboxed.
			var image = new ListItemCachedImage(actionSize, 0)
            {
                Aspect = Aspect.AspectFill
            };
			View imageFrame = new ActionImageFrame(actionSize, image, "ImagePath")
			{
				VerticalOptions = LayoutOptions.Start
			};
			imageFrame.Margin = TappableViewCell.ListImageMargin;
			var titleLabel = new ActionListItemTitleLabel
			{
				LineHeight = 1,
				LineBreakMode = LineBreakMode.WordWrap,
				FontFamily = TelleTixFonts.FontFamilyBold,
			};
			var detailsLabel = new ListItemDetailLabel
			{
				VerticalOptions = LayoutOptions.Center,
			};
			// The details label is hidden when FormattedDetails is empty, so the stack shrinks to
			// title and date instead of keeping a blank line.
			detailsLabel.SetBinding(VisualElement.IsVisibleProperty, "FormattedDetails",
			      converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			detailsLabel.FontSize = GuiHelper.Styling.ListItemDetailFontSize;
			detailsLabel.LineHeight = 1;
			detailsLabel.FontFamily = GuiHelper.Styling.FontFamily;
			detailsLabel.TextColor = GuiHelper.Colors.ListItemDetailTextColor;

			var dateTimeLabel = new ListItemDateLabel
			{
				VerticalOptions = LayoutOptions.Center
			};
			View contentStack = new VerticalStack(titleLabel, detailsLabel, dateTimeLabel)
			{
				VerticalOptions = LayoutOptions.Center,
			};
			
			var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = TelleTixSizes.GridPadding,
				BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground,
				
			};
			// One auto-height row takes the height of the taller of the image frame and the text
			// stack.
			grid.RowDefinitions.Add(new RowDefinition{Height = new GridLength(1, GridUnitType.Auto)});

			// Column 0 sizes to the image frame, and the star column below gets the remaining
			// width, which is where the word-wrapped title breaks.
			grid.ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Auto)});
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			grid.Add(imageFrame, 0, 0);
			grid.Add(contentStack, 1, 0);
			
			// The fully built grid becomes the cell's view.
			SetView(grid);
		}
		
	}
}
