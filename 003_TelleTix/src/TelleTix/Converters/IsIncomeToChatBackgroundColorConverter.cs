using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Bubble background for an incoming or outgoing message.
	/// </summary>
	public class IsIncomeToChatBackgroundColorConverter : InstancedValueConverter<IsIncomeToChatBackgroundColorConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool isIncome && isIncome ? GuiHelper.Colors.IncomeChatMessageBackground : GuiHelper.Colors.OutgoChatMessageBackground;
		}
	}
}
