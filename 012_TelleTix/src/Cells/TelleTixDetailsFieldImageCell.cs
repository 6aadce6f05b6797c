/*
 * A details-list row that shows an image bound to "ImagePath", a bold title and a word-wrapped
 * "Value" detail, with the base class's hint image on the right. Tapping the image frame runs the
 * "ImageNavigateCommand" from the row's binding context. The text stack is centred vertically next
 * to the image. The inherited _title and _detail fields are assigned here.
 */
using Xamarin.Forms;
using TelleTix.Converters;
using TelleTix.Controls;
using FFImageLoading.Forms;
using App.Core.Controls;
using App.Controls;

namespace TelleTix.Cells
{
    public class TelleTixDetailsFieldImageCell : DetailsFieldViewCellBase
    {
        public TelleTixDetailsFieldImageCell()
        {
            // The image and the frame around it are both given the "ImagePath" binding path.
            var image = new TextFieldImage(GuiHelper.Styling.ListItemImageSize,"ImagePath") { VerticalOptions = LayoutOptions.Start, CacheDuration = TappableViewCell.ImageCacheDuration,};
            var imageFrame = new ActionImageFrame (GuiHelper.Styling.ListItemImageSize, image, "ImagePath") {Margin = TappableViewCell.ListImageMargin};

            var navigateGestureRecognizer = new TapGestureRecognizer();
            // The tap recognizer sits on the image frame only, so only a tap on the image runs
            // this command.
            navigateGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ImageNavigateCommand");

            imageFrame.GestureRecognizers.Add(navigateGestureRecognizer);

            _title = new DetailsListTitleLabel { FontFamily = TelleTixFonts.FontFamilyBold, LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, };
            _detail = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontSize = GuiHelper.Styling.ListItemDetailFontSize,
                    FontFamily = GuiHelper.Styling.FontFamily,
                    TextColor = GuiHelper.Colors.DetailsListItemDetailTextColor,
                };
            // NotEmptyConverter drives the detail's visibility from "Value", so an empty value
            // adds no line under the title in the centred stack.
            _detail.SetBinding(VisualElement.IsVisibleProperty, "Value", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            // "Value" goes to FormattedText, not Text, so the bound value feeds the label's
            // formatted text.
            _detail.SetBinding(Label.FormattedTextProperty, "Value");
            _detail.LineHeight = 1;

            var textStack = new VerticalStack(_title, _detail) { VerticalOptions = LayoutOptions.Center,};
            // A single auto-height row holds three columns: the image frame, the star-width text
            // stack and the auto-width hint image.
            var grid = new CompressedGrid {Padding = TelleTixSizes.GridPadding, BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground, ColumnSpacing = 0, RowSpacing = 0,};
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add (imageFrame, 0,0);
            grid.Add(textStack, 1,0);
            grid.Add(CreateHintImage(), 2, 0);

            SetView (grid);
        }
    }
}
