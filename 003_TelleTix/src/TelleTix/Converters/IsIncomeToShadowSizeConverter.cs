using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Bubble elevation: incoming messages get a shadow, outgoing ones keep the default.
	/// </summary>
	public class IsIncomeToShadowSizeConverter : InstancedValueConverter<IsIncomeToShadowSizeConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool isIncome && isIncome ? 2f : (float)global::App.Controls.ChatFrame.ShadowSizeProperty.DefaultValue;
		}
	}
}
