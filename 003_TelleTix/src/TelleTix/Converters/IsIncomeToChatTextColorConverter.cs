using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Text colour for an incoming or outgoing message; the plain chat text colour otherwise.
	/// </summary>
	public class IsIncomeToChatTextColorConverter : InstancedValueConverter<IsIncomeToChatTextColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool isIncome)
			{
				return isIncome ? GuiHelper.Colors.IncomeChatText : GuiHelper.Colors.OutgoChatText;
			}

			return GuiHelper.Colors.ChatText;
		}
	}
}
