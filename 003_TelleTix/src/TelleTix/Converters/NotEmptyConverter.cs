using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// True for a non-empty string, a formatted string with spans, or any other set value.
	/// </summary>
	public class NotEmptyConverter : InstancedValueConverter<NotEmptyConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value switch
			{
				null => false,
				string s => !string.IsNullOrEmpty(s),
				FormattedString fs => fs.Spans.Count != 0,
				_ => true
			};
		}
	}
}
