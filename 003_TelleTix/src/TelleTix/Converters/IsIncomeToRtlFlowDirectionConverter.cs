/*
 * Maps a bool to the reverse flow direction: true gives RightToLeft, false gives LeftToRight, and
 * any non-bool value falls back to RightToLeft.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class IsIncomeToRtlFlowDirectionConverter : InstancedValueConverter<IsIncomeToRtlFlowDirectionConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool isIncome)
			{
				return isIncome ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
			}

			return FlowDirection.RightToLeft;
		}
	}
}
