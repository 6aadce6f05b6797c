using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// The end side of the bubble: start for incoming messages, end for outgoing ones.
	/// </summary>
	public class IsIncomeToEndHorizontalOptionsConverter : InstancedValueConverter<IsIncomeToEndHorizontalOptionsConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool isIncome && isIncome ? LayoutOptions.Start : LayoutOptions.End;
		}
	}
}
