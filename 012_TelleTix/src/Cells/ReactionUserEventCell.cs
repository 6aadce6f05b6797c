/*
 * Builds a reaction event row with a thumbnail, a status icon and text. The thumbnail frame sits
 * in the left column and the status icon in the right. Both span all three auto-height rows, and
 * title, info and date stack in the middle star column. The status icon's source is bound to
 * StatusImage on the row's data item.
 */
using TelleTix.Converters;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class ReactionUserEventCell : EventsCell
	{
		/// <summary>
		/// Right margin of 10 keeps the thumbnail away from the text column, and the top offset of
		/// 5 lines it up with the title's first line.
		/// </summary>
		private static readonly Thickness ImageMargin = new Thickness(0, 5, 10, 0);
		public ReactionUserEventCell()
		{
			var imageSize = GuiHelper.Styling.ListItemImageSize;
			
			var image = new ListItemCachedImage(imageSize, ListImageMargin);
			var frame = new Controls.ActionImageFrame(imageSize, image )
			{
				Margin = ImageMargin,
				VerticalOptions = LayoutOptions.Start
			};

			var title = new TelleTixListItemTitleLabel
			{
				FontFamily = TelleTixFonts.FontFamilyBold
			};
			var info = new TelleTixListItemDetailLabel
			{
				VerticalOptions = LayoutOptions.Center
			};

			var date = new TelleTixListItemDateLabel
			{
				VerticalOptions = LayoutOptions.Center
			};

			// Sized to two thirds of the list image size, for example 48 gives 48/3*2 = 32 on each
			// side.
			var statusImage = new Image()
			{
				HeightRequest = imageSize/3*2, WidthRequest =  imageSize/3*2, VerticalOptions = LayoutOptions.Center
			};
			statusImage.SetBinding(Image.SourceProperty, nameof(DetailsListItemBase.StatusImage));
			
			var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground,
				Padding = TelleTixSizes.GridPadding,
				RowDefinitions =
				{
					new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)},
					new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)},
					new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)},
				},
				ColumnDefinitions =
				{
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Auto)},
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)},
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Auto)},
				}
			};
			// Each child's cell is set when it is added; the row spans below are applied
			// afterwards to the two side elements.
			grid.Add(frame, 0, 0);
			grid.Add(title, 1, 0);
			grid.Add(info, 1, 1);
			grid.Add(date, 1, 2);
			grid.Add(statusImage, 2, 0);
			// Spanning all three rows keeps the thumbnail and status icon vertically independent
			// of how many text rows show.
			Grid.SetRowSpan(frame, 3);
			Grid.SetRowSpan(statusImage, 3);
			SetView(grid);
		}
	}
}
