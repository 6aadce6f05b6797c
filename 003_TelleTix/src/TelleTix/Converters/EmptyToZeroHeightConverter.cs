using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Height zero for empty text, otherwise the default height (-1, unset).
	/// </summary>
	public class EmptyToZeroHeightConverter : InstancedValueConverter<EmptyToZeroHeightConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (bool)InstancedValueConverter<NotEmptyConverter>.Instance.Convert(value, targetType, parameter, culture) ? -1d : 0d;
		}
	}
}
