using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Button text colour by IsEnabled.
	/// </summary>
	public class ButtonTextColorConverter : InstancedValueConverter<ButtonTextColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool enabled && enabled ? GuiHelper.Colors.EnabledButtonTextColor : GuiHelper.Colors.DisabledButtonTextColor;
		}
	}
}
