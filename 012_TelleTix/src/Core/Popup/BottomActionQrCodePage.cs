/*
 * Builds a bottom sheet showing a QR code for a string, with a caption under it and an optional
 * button below that. CreateLayout is static because its result is needed as the argument to the
 * BottomSheetPage base constructor, before the instance exists.
 */
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Views;
using TelleTix.Core.Ioc;
using Rg.Plugins.Popup.Contracts;
using TelleTix.Cells.Details;
using TelleTix.Pages;
using TelleTix.ViewModels;
using Xamarin.Forms;
using App.Core.Controls;
using ZXing;

namespace TelleTix.Core.Popup
{
    public class BottomActionQrCodePage :BottomSheetPage
    {
        /// <summary>
        /// The same 220 is used for the encoded bitmap and for the requested view size, so the code
        /// is drawn at its rendered size without rescaling.
        /// </summary>
        public const int Size = 220;
        public BottomActionQrCodePage(string qrcode,string label, string title, ButtonField btn = null) : base(CreateLayout(qrcode,label,btn), title)
        {
        }

        public static VerticalStack CreateLayout(string qrcode, string label, ButtonField btn = null)
        {
            var image = new MyZXingBarcodeImageView
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            image.BarcodeFormat = BarcodeFormat.QR_CODE;
            image.BarcodeOptions.Width = Size;
            image.BarcodeOptions.Height = Size;
            // ZXing's margin is the blank border it draws around the code; with zero, the code
            // fills all 220 units.
            image.BarcodeOptions.Margin = 0;
            image.WidthRequest = Size;
            image.HeightRequest = Size;
            image.BarcodeValue = qrcode;

            var codeLabel = new Label()
            {
                TextColor = GuiHelper.Colors.TextColor,
                FontFamily = TelleTixFonts.FontFamily,
                FontSize = GuiHelper.Styling.HintTextSize,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start
            };
            
            codeLabel.Text = label;
            var wrappedLabel = new AlertHintWrapper(codeLabel) {HorizontalOptions = LayoutOptions.Center};
            var stack = new VerticalStack(image,wrappedLabel);
            stack.Padding = new Thickness(20,0);
            if (btn != null)
            {
                View btnCell;
                // An ImageButtonField gets the image button view and any other ButtonField gets
                // the plain button view. In both cases the field itself becomes the binding
                // context.
                if (btn is ImageButtonField)
                {
                    btnCell = new TelleTixImageButtonFieldView();
                }
                else
                {
                    btnCell = new TelleTixButtonFieldView();
                }

                btnCell.BindingContext = btn;
                stack.Add(btnCell);
            }

            // Puts 20 units of space between the QR image, the caption and the button, if there is
            // one.
            stack.SetSpacing(20);
            return stack;
        }
    }
}
