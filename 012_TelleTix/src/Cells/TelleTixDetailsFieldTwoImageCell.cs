/*
 * A details-list row that shows two images stacked on the left, bound to "ImagePath1" and
 * "ImagePath2". A bold title sits above a word-wrapped "Value" detail, with the hint image on the
 * right. Unlike the single-image cell, the images have no tap command. The detail also has no
 * visibility converter, so it stays in the layout even when the value is empty.
 */
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;
using TelleTix;

namespace TelleTix.Cells
{
	public class TelleTixDetailsFieldTwoImageCell: DetailsFieldViewCellBase
	{
        public TelleTixDetailsFieldTwoImageCell ()
        {
            var imageSize = GuiHelper.Styling.ListItemImageSize;
            // Each image is half the list image size tall and the full size wide. With a size of
            // 50, each is 25 high, and the stack with 5 spacing is 55 high before margins.
            var image1 = new MyCachedImage { HeightRequest = imageSize / 2, CacheDuration = TappableViewCell.ImageCacheDuration, WidthRequest = imageSize,};
            image1.SetBinding (CachedImage.SourceProperty, "ImagePath1");

            var image2 = new MyCachedImage {HeightRequest = imageSize / 2, CacheDuration = TappableViewCell.ImageCacheDuration, WidthRequest = imageSize,};
            image2.SetBinding (CachedImage.SourceProperty, "ImagePath2");

            var imageStack = new VerticalStack (image1, image2){Margin = TappableViewCell.ListImageMargin};
            imageStack.SetSpacing (5);
            // imageFrame is just the stack under another name. There is no frame or gesture around
            // it here.
            var imageFrame = imageStack;

                _title = new DetailsListTitleLabel { FontFamily = TelleTixFonts.FontFamilyBold, LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, };
            _detail = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = GuiHelper.Styling.ListItemDetailFontSize,
                FontFamily = GuiHelper.Styling.FontFamilyLight,
                TextColor = GuiHelper.Colors.DetailsListItemDetailTextColor,
            };
            _detail.SetBinding(Label.FormattedTextProperty, "Value");

            var grid = new CompressedGrid { Padding = TelleTixSizes.GridPadding, BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground, ColumnSpacing = 0, RowSpacing = 0,};
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // The title row is sized to its content, and the star row gives the detail the
            // remaining height.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add (imageFrame, 0,0);
            grid.Add(_title, 1, 0);
            grid.Add(_detail, 1, 1);
            // The image stack spans both rows, so it stands beside both the title and the detail.
            Grid.SetRowSpan(imageFrame, 2);
            var hintImage = CreateHintImage();
            grid.Add(hintImage, 2, 0);
            // The hint image also spans both rows, which keeps it in the last column beside both
            // lines of text.
            Grid.SetRowSpan(hintImage, 2);

            SetView (grid);
        }
	}
}
