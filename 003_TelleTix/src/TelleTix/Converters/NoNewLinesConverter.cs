using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// Text with line breaks replaced by spaces.
	/// </summary>
	public class NoNewLinesConverter : InstancedValueConverter<NoNewLinesConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value as string)?.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
		}
	}
}
