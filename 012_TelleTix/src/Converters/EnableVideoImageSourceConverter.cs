using System;
using System.Globalization;

namespace TelleTix.Converters
{
    /// <summary>
    /// The call screen's video button: its "on" image while VideoEnabled is true, "off" otherwise.
    /// </summary>
    public class EnableVideoImageSourceConverter : InstancedValueConverter<EnableVideoImageSourceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool on ? on ? "assets/all/video/video_camera_off_active.png" : "assets/all/video/video_camera_off.png" : null;
    }
}
