using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// True when the value is set.
	/// </summary>
	public class NotNullConverter : InstancedValueConverter<NotNullConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value != null;
		}
	}
}
