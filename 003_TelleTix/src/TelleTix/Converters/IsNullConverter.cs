using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// True when the value is not set.
	/// </summary>
	public class IsNullConverter : InstancedValueConverter<IsNullConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null;
		}
	}
}
