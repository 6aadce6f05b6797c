/*
 * Builds the list row for a link entry: a tappable image frame on the left and, on the right, a
 * vertical stack of title, details, link text and date, all bound to the row's data item. The
 * image's aspect depends on ImagePath through ListItemImageAspectConverter. The title and details
 * rows take their visibility from their own text through NotEmptyConverter. The grid has one star
 * row and two columns, so the image column takes only the width it needs and the text gets the
 * rest.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class LinksItemView : Grid
	{
		public LinksItemView()
		{
			ColumnSpacing = 0;
			RowSpacing = 0;

			Padding = TelleTixSizes.GridPadding;

			var imageSize = GuiHelper.Styling.ListItemImageSize;
			var image = new ListItemCachedImage(imageSize);
			// Only the aspect is bound here; ListItemCachedImage is built with the shared list
			// image size, so every row's thumbnail has the same footprint.
			image.SetBinding(CachedImage.AspectProperty, "ImagePath", BindingMode.OneWay,
				InstancedValueConverter<ListItemImageAspectConverter>.Instance);

			var frame = new ActionImageFrame(imageSize, image )
			{
				Margin = TelleTixAvatarThreeRowCell.ImageMargin,
				VerticalOptions = LayoutOptions.Start
			};

			var title = new TelleTixListItemTitleLabel
			{
				FontFamily = TelleTixFonts.FontFamilyBold,
			};
			// Visibility follows the bound Text value through NotEmptyConverter, so the stack can
			// close up when a row has no title.
			title.SetBinding(IsVisibleProperty, "Text",
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var detail = new TelleTixListItemDetailLabel
			{
				MaxLines = 2,
			};
			detail.SetBinding(IsVisibleProperty, "Details",
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			// InputTransparent lets taps pass through the link text to the row instead of being
			// handled by the label.
			var link = new AlertTagsMarkupLabel()
			{
				LineBreakMode = LineBreakMode.MiddleTruncation,
				FontFamily = GuiHelper.Styling.FontFamily,
				FontSize = GuiHelper.Styling.ListItemDetailFontSize,
				TextColor = GuiHelper.Colors.ListItemDetailTextColor,
				InputTransparent = true
			};
			// The raw Link value goes to SourceText, which the markup label renders with middle
			// truncation, keeping both ends of a long address visible.
			link.SetBinding(AlertTagsMarkupLabel.SourceTextProperty, "Link");

			var date = new TelleTixListItemDateLabel
			{
			};

			var stack = new VerticalStack( title, detail, link, date)
			{
				VerticalOptions = LayoutOptions.Center
			};

			RowDefinitions.Add( new RowDefinition{ Height = new GridLength(1, GridUnitType.Star)});
			// The Auto column sizes to the image frame, and the Star column below it takes the
			// remaining width for the text stack.
			ColumnDefinitions.Add( new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Auto)});
			ColumnDefinitions.Add( new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)});
			
			this.Add(frame, 0, 0);
			this.Add(stack, 1, 0);
		}
	}
}
