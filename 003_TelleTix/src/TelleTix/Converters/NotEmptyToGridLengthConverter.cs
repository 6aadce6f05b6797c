using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Auto height for a row with content, zero height for an empty one.
	/// </summary>
	public class NotEmptyToGridLengthConverter : InstancedValueConverter<NotEmptyToGridLengthConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (bool)InstancedValueConverter<NotEmptyConverter>.Instance.Convert(value, targetType, parameter, culture)
				? GridLength.Auto
				: new GridLength(0);
		}
	}
}
