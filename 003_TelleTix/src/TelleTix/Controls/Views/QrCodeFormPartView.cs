/*
 * Shows a QR code generated from the model's QrCodeValue, centered, with an optional caption
 * underneath that is hidden when empty.
 */
using TelleTix.Controls.Models.DetailsFields;
using App.Core.Controls;
using App.Droid;
using TelleTix.Converters;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace TelleTix.Controls.Views {
    public class QrCodeFormPartView : FieldViewBase {

        public QrCodeFormPartView() {
            var img = Create();
            img.SetBinding(ZXingBarcodeImageView.BarcodeValueProperty, nameof(QrCodeFormPart.QrCodeValue));
            var label = new Label { Margin = new Thickness(0, 5, 0, 0) };
            label.SetBinding(Label.TextProperty, nameof(Label));
            label.SetBinding(IsVisibleProperty, nameof(Label),converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            var verticalStack = new VerticalStack(img,label) {
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.Center
            };
            Children.Add(verticalStack);
        }

        /// <summary>
        /// Builds the barcode view in QR format. The encoder width and height and the view's width
        /// and height requests are all 200, and the encoder margin is 0.
        /// </summary>
        private static ZXingBarcodeImageView Create() {
            var imgQrCode = new MyZXingBarcodeImageView {
                HorizontalOptions = LayoutOptions.Start,
                BarcodeFormat = ZXing.BarcodeFormat.QR_CODE,
                BarcodeOptions = {
                    Width = 200, Height = 200,
                    Margin = 0
                },
                WidthRequest = 200,
                HeightRequest = 200
            };
            return imgQrCode;
        }
    }
}
