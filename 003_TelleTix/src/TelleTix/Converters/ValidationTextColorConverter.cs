using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Input text colour by IsValid: the theme's input colour, or the negative colour when invalid.
	/// </summary>
	public class ValidationTextColorConverter : InstancedValueConverter<ValidationTextColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool valid && !valid ? GuiHelper.Colors.NegativeAmountColor : GuiHelper.Colors.InputTextColor;
		}
	}
}
