using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// True for a collection with at least one item.
	/// </summary>
	public class CollectionNotEmptyConverter : InstancedValueConverter<CollectionNotEmptyConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is System.Collections.IEnumerable e && e.GetEnumerator().MoveNext();
		}
	}
}
