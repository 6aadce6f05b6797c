using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Button background by IsEnabled.
	/// </summary>
	public class ButtonBackgroundColorConverter : InstancedValueConverter<ButtonBackgroundColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool enabled && enabled ? GuiHelper.Colors.EnabledButtonColor : GuiHelper.Colors.DisabledButtonColor;
		}
	}
}
