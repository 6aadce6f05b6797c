using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
    /// <summary>
    /// The indicator of a group header: pointing down while the group is open, right while closed.
    /// </summary>
    public class ToggleGroupImageSourceConverter : InstancedValueConverter<ToggleGroupImageSourceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (ImageSource)(value is bool open && open ? ImageHelper.Icons.Groups.Down : ImageHelper.Icons.Groups.Right);
        }
    }
}
