using System;
using System.Globalization;

namespace TelleTix.Converters
{
    /// <summary>
    /// The call screen's mic button: its "on" image while MicEnabled is true, "off" otherwise.
    /// </summary>
    public class EnableMicImageSourceConverter : InstancedValueConverter<EnableMicImageSourceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool on ? on ? "assets/all/video/video_mute_active.png" : "assets/all/video/video_mute.png" : null;
    }
}
