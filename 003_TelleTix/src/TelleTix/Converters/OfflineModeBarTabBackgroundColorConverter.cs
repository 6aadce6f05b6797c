using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Tab bar background by offline mode.
	/// </summary>
	public class OfflineModeBarTabBackgroundColorConverter : InstancedValueConverter<OfflineModeBarTabBackgroundColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool offline && offline ? GuiHelper.Colors.ToolbarOfflineBackground : GuiHelper.Colors.BottomMenuBackground;
		}
	}
}
