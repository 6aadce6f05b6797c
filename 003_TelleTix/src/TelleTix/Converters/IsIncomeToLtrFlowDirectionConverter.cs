/*
 * Maps a bool to a flow direction for bindings: true gives LeftToRight, false gives RightToLeft,
 * and any non-bool value falls back to LeftToRight.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class IsIncomeToLtrFlowDirectionConverter : InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool isIncome)
			{
				return isIncome ? FlowDirection.LeftToRight : FlowDirection.RightToLeft;
			}

			return FlowDirection.LeftToRight;
		}
	}
}
