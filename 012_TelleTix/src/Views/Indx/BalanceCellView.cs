/*
 * Lays out one balance list row as a three-row, three-column grid. An image sits in a fixed-width
 * first column spanning all rows. The first row holds the title and date, the second an optional
 * WmzText line, and the third the detail text. The second row's height and the WmzText label's
 * visibility both follow the WmzText binding, so the row can collapse. Only ImagePath, WmzText and
 * DateText are bound here, as string paths on the cell's binding context.
 */
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.Pages;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Markup;

namespace TelleTix.Views.Indx
{
	public class BalanceCellView : Grid
	{
		public BalanceCellView (double imageSize)
		{
			var image = new ListItemImage (imageSize, 0);
			var imageFrame = new ActionImageFrame (imageSize, image, "ImagePath");
			imageFrame.Margin = TappableViewCell.ListImageMargin;

			var title = new TelleTixListItemTitleLabel {
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.NoWrap,
				TextColor = GuiHelper.Colors.GetAppSpecific ().PurseListAmountColor,
				FontSize = GuiHelper.Styling.ListItemTitleFontSize,
				FontFamily = TelleTixFonts.FontFamilyBold
			};

			var detailText = new TelleTixListItemDetailLabel {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = GuiHelper.Colors.ListItemSubdetailsTextColor,
				FontSize = GuiHelper.Styling.ListItemTitleFontSize,
				FontFamily = GuiHelper.Styling.FontFamily,
			};

			var wmzTextRow = new RowDefinition {
				Height = new GridLength (0, GridUnitType.Absolute),
			};

			var wmzText = new Label {
				LineBreakMode = LineBreakMode.NoWrap,
				VerticalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				TextColor = GuiHelper.Colors.ListItemDateTextColor,
				FontSize = GuiHelper.Styling.ListItemDateFontSize,
				FontFamily = GuiHelper.Styling.FontFamily
			}.Assign (x => x.SetBinding (Label.FormattedTextProperty, "WmzText"));

			wmzText.SetBinding (Label.IsVisibleProperty, "WmzText", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			// The label goes in row 1 of column 1 and spans columns 1 and 2, so it lines up under
			// the title and date next to the image.
			Children.Add (wmzText, 1, 1);
			Grid.SetColumnSpan (wmzText, 2);

			wmzTextRow.SetBinding (RowDefinition.HeightProperty, "WmzText", converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance);

			var dateText = new Label {
				LineBreakMode = LineBreakMode.TailTruncation,
				HorizontalOptions = LayoutOptions.End,
				HorizontalTextAlignment = TextAlignment.End,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = GuiHelper.Colors.ListItemDateTextColor,
				FontSize = GuiHelper.Styling.ListItemDateFontSize,
				VerticalOptions = LayoutOptions.Center,
				FontFamily = GuiHelper.Styling.FontFamily
			}.Assign (x => x.SetBinding (Label.TextProperty, "DateText"));

			// Zero spacing lets the row padding and the image column's extra width provide all the
			// gaps.
			ColumnSpacing = 0;
			RowSpacing = 0;
			Padding = new Thickness (20, 10, 20, 10);

			BackgroundColor = GuiHelper.Colors.EvenListItemRowBackground;

			// The middle entry is the collapsible WmzText row; the first row takes the remaining
			// star height and the last row sizes to the detail text.
			RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
			RowDefinitions.Add (wmzTextRow);
			RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });

			// The image column is ten units wider than the image, for example 50 for an image size
			// of 40.
			ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (imageSize + 10, GridUnitType.Absolute) });
			ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Auto) });
			ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			Children.Add (imageFrame, 0, 0);
			Children.Add (title, 1, 0);
			Children.Add (dateText, 2, 0);
			Children.Add (detailText, 1, 2);

			// Spanning all three rows keeps the image beside every text line, whether or not the
			// WmzText row is collapsed.
			Grid.SetRowSpan (imageFrame, 3);
			// The detail text spans the title and date columns, so it can use the whole width to
			// the right of the image.
			Grid.SetColumnSpan (detailText, 2);
		}
	}
}
