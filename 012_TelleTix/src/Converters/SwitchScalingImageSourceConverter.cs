/*
 * Maps a ScalingTypes value to the image path for the video scaling toggle.
 */
using System;
using System.Globalization;
using TelleTix.ViewModels;

namespace TelleTix.Converters
{
    public class SwitchScalingImageSourceConverter : InstancedValueConverter<SwitchScalingImageSourceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-ScalingTypes value yields null.
            if (!(value is ScalingTypes position))
                return null;
            // Fit picks the full-screen icon, and every other scaling value picks the
            // return-from-full-screen icon.
            return position == ScalingTypes.Fit ? "assets/all/video/video_full_screen.png" : "assets/all/video/video_return_from_full_screen.png";
        }
    }
}
