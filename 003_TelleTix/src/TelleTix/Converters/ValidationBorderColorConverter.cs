using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Input frame border by IsValid: the theme's entry border, or its not-valid border.
	/// </summary>
	public class ValidationBorderColorConverter : InstancedValueConverter<ValidationBorderColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool valid && !valid ? GuiHelper.Colors.EntryBorderColorNotValid : GuiHelper.Colors.EntryBorderColorUnfocused;
		}
	}
}
