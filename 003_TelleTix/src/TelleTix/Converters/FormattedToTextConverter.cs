using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// The plain text of a formatted string; a string passes as it is.
	/// </summary>
	public class FormattedToTextConverter : InstancedValueConverter<FormattedToTextConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is FormattedString fs ? fs.ToString() : value?.ToString();
		}
	}
}
