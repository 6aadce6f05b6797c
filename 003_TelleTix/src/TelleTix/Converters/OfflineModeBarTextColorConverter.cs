using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Navigation bar text colour by offline mode.
	/// </summary>
	public class OfflineModeBarTextColorConverter : InstancedValueConverter<OfflineModeBarTextColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool offline && offline ? GuiHelper.Colors.ToolbarOfflineTextColor : GuiHelper.Colors.ToolbarOnlineTextColor;
		}
	}
}
