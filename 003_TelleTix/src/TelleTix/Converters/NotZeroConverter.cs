using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// True for a number other than zero.
	/// </summary>
	public class NotZeroConverter : InstancedValueConverter<NotZeroConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value != null && System.Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
		}
	}
}
