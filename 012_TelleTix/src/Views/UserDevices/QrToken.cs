/*
 * Shows a bound barcode with its validity text and an optional comment beneath it, stacked
 * vertically with 20-unit padding and spacing. The barcode's value and format come from the Value
 * and Format bindings, and the comment hint hides through NotEmptyConverter on Comment.
 */
using App.Core.Controls;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.Views.UserDevices
{
    public class QrToken : PageBase
    {
        /// <summary>
        /// Used both as the barcode encoder's width and height and as the view's requested size, so
        /// the generated image and its slot are both 300 by 300.
        /// </summary>
        private const int Size = 300;

        public QrToken()
        {
            var qrLabel = new Label
            {
                TextColor = Colors.TextColor,
                FontFamily = Styling.FontFamily,
                FontSize = Styling.FormLabelFontSize,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            qrLabel.SetBinding(Label.TextProperty, "Comment");
            // The comment label is wrapped in an AlertHintWrapper, and the visibility binding is
            // on the wrapper, so the hint styling disappears together with the text.
            var qrContActionwrapper = new AlertHintWrapper(qrLabel)
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 6, 0, 0)
            };
            qrContActionwrapper.SetBinding(IsVisibleProperty, "Comment",
                converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            var qrExpireLabel = new Label
            {
                TextColor = Colors.TextColor,
                FontFamily = Styling.FontFamily,
                FontSize = Styling.FormLabelFontSize,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            qrExpireLabel.SetBinding(Label.TextProperty, "Validity");

            var barcodeView = new MyZXingBarcodeImageView
            {
                BarcodeOptions = { Width = Size, Height = Size, Margin = 0 },
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Size,
                HeightRequest = Size
            };
            barcodeView.SetBinding(ZXingBarcodeImageView.BarcodeValueProperty, "Value");
            barcodeView.SetBinding(ZXingBarcodeImageView.BarcodeFormatProperty, "Format");

            var content = new VerticalStack
            {
                Padding = new Thickness(20)
            };

            // The order of the Add calls sets the top-to-bottom order: barcode, then validity,
            // then comment.
            content.SetSpacing(20);
            content.Add(barcodeView);
            content.Add(qrExpireLabel);
            content.Add(qrContActionwrapper);
            SetContent(content, 0);
        }
    }
}
