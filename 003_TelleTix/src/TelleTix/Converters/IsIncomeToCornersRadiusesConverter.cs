/*
 * Maps a bool to four corner radii of 13, zeroing the fourth entry when true and the third when
 * false; any non-bool value yields null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class IsIncomeToCornersRadiusesConverter : InstancedValueConverter<IsIncomeToCornersRadiusesConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is bool isIncome)
			{
				return !isIncome ? new[] { 13f, 13f, 0f, 13f } : new[] { 13f, 13f, 13f, 0f };
			}

			return null;
		}
	}
}
