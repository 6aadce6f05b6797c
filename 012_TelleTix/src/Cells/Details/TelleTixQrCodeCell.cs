/*
 * Shows a bound value as a QR code with an optional hint beneath it. The constructor builds a
 * 200-unit QR image bound to QrCodeValue and a hint label bound to Label. The hint's wrapper is
 * shown or hidden from that same Label value through NotEmptyConverter. Both are stacked with a
 * left inset taken from TelleTixDetailsFieldViewCell.
 */
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using ZXing;
using Xamarin.Forms;
namespace TelleTix.Cells.Details
{
	public class TelleTixQrCodeCell : Xamarin.Forms.ViewCell
	{
		public TelleTixQrCodeCell()
		{
			var qrImageView = Create();
			qrImageView.SetBinding(ZXing.Net.Mobile.Forms.ZXingBarcodeImageView.BarcodeValueProperty,
								   "QrCodeValue");

			var label = new Xamarin.Forms.Label
			{
				TextColor = GuiHelper.Colors.TextColor,
				FontSize = GuiHelper.Styling.HintTextSize,
				FontFamily = GuiHelper.Styling.FontFamily,
				LineHeight = 1
			};
			label.SetBinding(Xamarin.Forms.Label.TextProperty, "Label");

			var labelWrapper = new AlertHintWrapper(label);
			labelWrapper.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "Label",  converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var innerControl =
				new VerticalStack(qrImageView,
								  labelWrapper)
				{
					Padding = new Xamarin.Forms.Thickness(TelleTixDetailsFieldViewCell.TelleTixLeftMargin, 10, 20, 10)
				}.SetLegacySpacing();
			View = innerControl;
		}

			private static ZXing.Net.Mobile.Forms.ZXingBarcodeImageView Create()
		{
			// BarcodeOptions Width and Height size the generated code image, while WidthRequest
			// and HeightRequest size the view; both pairs are 200 here, so keep them in step when
			// changing the size.
			var result = new MyZXingBarcodeImageView()
			{
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
				BarcodeFormat = BarcodeFormat.QR_CODE,
				BarcodeOptions =
				{
					Width = 200,
					Height = 200,
					Margin = 0
				},
				WidthRequest = 200,
				HeightRequest = 200,
				Margin = new Xamarin.Forms.Thickness(0, 5, 0, 0),
			};
			return result;
		}
	}
}
