/*
 * Picks one icon for a label from its format flags; the result is null when the value is not that
 * flag enum or when none of the four checked flags is set.
 */
using System;
using System.Globalization;
using TelleTix.Controls.Models.DetailsFields;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class LabelFormatsConverter : InstancedValueConverter<LabelFormatsConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is DetailsField.LabelFormatIcons format))
				return null;

			// Checks run in a fixed priority, so a value with both Edit and Url set returns only
			// the Edit icon.
			if (format.HasFlag(DetailsField.LabelFormatIcons.Edit))
				return CommonImageHelper.Icons.Edit;
            
			if (format.HasFlag(DetailsField.LabelFormatIcons.Url))
				return CommonImageHelper.Icons.Link;
            
			if (format.HasFlag(DetailsField.LabelFormatIcons.Share))
				return CommonImageHelper.Icons.Share;
            
			if (format.HasFlag(DetailsField.LabelFormatIcons.Tabbaple))
				return CommonImageHelper.Icons.Navigate;

			return null;
		}
    }
}
