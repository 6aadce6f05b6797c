using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Input frame background by IsValid: the theme's input background, or its not-valid background.
	/// </summary>
	public class ValidationBackgroundColorConverter : InstancedValueConverter<ValidationBackgroundColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool valid && !valid ? GuiHelper.Colors.InputNotValidBackgroundColor : GuiHelper.Colors.InputBackgroundColor;
		}
	}
}
