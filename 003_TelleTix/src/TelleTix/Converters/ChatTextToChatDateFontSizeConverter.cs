using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// The chat time font size for a chat text font size, in the theme's date-to-text proportion.
	/// </summary>
	public class ChatTextToChatDateFontSizeConverter : InstancedValueConverter<ChatTextToChatDateFontSizeConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var size = value is double d ? d : GuiHelper.Styling.ChatTextFontSize;
			return size * GuiHelper.Styling.ChatDateFontSize / GuiHelper.Styling.ChatTextFontSize;
		}
	}
}
