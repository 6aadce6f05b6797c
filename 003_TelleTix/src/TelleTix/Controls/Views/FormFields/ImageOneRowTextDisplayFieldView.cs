/*
 * Shows one form row: an image on the left, a text column with a value and optional details, and a
 * 30-unit tappable image on the right, followed by a hint. A three-column grid gives both images
 * their natural width and leaves the remaining space to the text. The parameterless constructor
 * delegates with hintTappable set to false, and the flag only changes how the hint is created.
 */
using TelleTix.Controls.Models.FormFields;
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix.Cells;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class ImageOneRowTextDisplayFieldView : FieldViewBase {
        public ImageOneRowTextDisplayFieldView() : this(false) {

        }

        public ImageOneRowTextDisplayFieldView(bool hintTappable) {


            // The property names are passed as strings, so they must match the model's Source and
            // ImageLoadErrorCommand properties.
            var img = new TextFieldImage(Styling.ListItemImageSize, "Source", "ImageLoadErrorCommand");



            var lblText = new Label {
                FontSize = Styling.FormLabelFontSize,
                TextColor = Colors.TextColor,
                FontFamily = Styling.FontFamily,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
            };
            lblText.SetBinding(Label.TextProperty, nameof(ImageOneRowTextDisplayField.Value));
            lblText.SetBinding(Label.TextColorProperty, nameof(ImageOneRowTextDisplayField.TextColor));
            var lblDetails = new Label {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = Styling.SubdetailsFontSize,
                VerticalOptions = LayoutOptions.Start,
                FontFamily = Styling.FontFamilyLight,
                TextColor = Colors.ListItemSubdetailsTextColor,
            };
            lblDetails.SetBinding(Label.TextProperty, nameof(ImageOneRowTextDisplayField.Details));
            // Details is hidden when its text is empty, so a row with only a value reserves no
            // space below it.
            lblDetails.SetBinding(IsVisibleProperty, nameof(ImageOneRowTextDisplayField.Details), converter: InstancedValueConverter<NotEmptyConverter>.Instance);



            TappableImage tapImage = new();
            int imageSize = 30;
            tapImage.HeightRequest = imageSize;
            tapImage.WidthRequest = imageSize;
            tapImage.SetBinding(CachedImage.SourceProperty, nameof(ImageOneRowTextDisplayField.RightImageSource));
            tapImage.SetBinding(TappableImage.TapCommandProperty, nameof(ImageOneRowTextDisplayField.RightImageTap));
            // The right image is shown only when RightImageSource is not null.
            tapImage.SetBinding(IsVisibleProperty, nameof(ImageOneRowTextDisplayField.RightImageSource), converter: InstancedValueConverter<NotNullConverter>.Instance);

            var textLayout = new VerticalStack(lblText, lblDetails) { VerticalOptions = LayoutOptions.Center };
            // The two Auto columns size to the images, and the star column takes the remaining
            // width, so long text wraps instead of pushing the right image out.
            CompressedGrid layout = new CompressedGrid {
                Padding = new Thickness(0, 0, 0, 0),
                RowDefinitions ={
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) }
                },
                ColumnDefinitions ={
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                }
            };
            layout.Add(img, 0, 0);
            layout.Add(textLayout, 1, 0);
            layout.Add(tapImage, 2, 0);
            Children.Add(layout);
            // The flag is passed through so the hint under the row can be made tappable.
            Children.Add(CreateHint(hintTappable));
        }

    }
}
