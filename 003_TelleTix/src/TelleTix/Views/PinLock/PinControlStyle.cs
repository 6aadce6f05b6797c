using Xamarin.Forms;

namespace App
{
	/// <summary>
	/// The colours of one PIN control (buttons, dots, label, slider) and its fingerprint button
	/// image, as a theme hands them to the PIN views.
	/// </summary>
	public class PinControlStyle
	{
		public PinControlStyle(Color buttonTextColor, Color buttonBackground, Color symbolFilledBackground, Color symbolEmptyBackground, Color labelTextColor)
		{
			ButtonTextColor = buttonTextColor;
			ButtonBackgroundColor = buttonBackground;
			SymbolFilledColor = symbolFilledBackground;
			SymbolEmptyColor = symbolEmptyBackground;
			ControlLabelTextColor = labelTextColor;
		}

		public Color ButtonTextColor { get; }
		public Color ButtonBackgroundColor { get; }
		public Color SymbolFilledColor { get; }
		public Color SymbolEmptyColor { get; }
		public Color ControlLabelTextColor { get; }
		public Color SliderColor { get; set; }
		public Color ButtonPressedColor { get; set; }
		public ImageSource FingerprintBtnImg { get; set; }
	}
}
