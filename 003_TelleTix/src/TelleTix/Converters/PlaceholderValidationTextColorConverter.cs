using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Placeholder colour by IsValid: the theme's placeholder colour, or the negative colour when invalid.
	/// </summary>
	public class PlaceholderValidationTextColorConverter : InstancedValueConverter<PlaceholderValidationTextColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool valid && !valid ? GuiHelper.Colors.NegativeAmountColor : GuiHelper.Colors.PlaceholderColor;
		}
	}
}
