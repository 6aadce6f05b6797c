using System;
using System.Globalization;

namespace TelleTix.Converters
{
    /// <summary>
    /// The call screen's speaker button: its "on" image while SpeakerPhoneEnabled is true, "off" otherwise.
    /// </summary>
    public class EnableSpeakerConverter : InstancedValueConverter<EnableSpeakerConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool on ? on ? "assets/all/video/video_speaker_on.png" : "assets/all/video/video_speaker_off.png" : null;
    }
}
