namespace TelleTix.Core
{
    /// <summary>
    /// A screen brightness from 0 to 1; -1 means the system's brightness.
    /// </summary>
    public class Brightness
    {
        public Brightness(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    /// <summary>
    /// A brightness set over another, which is restored when the override stops.
    /// </summary>
    public class BrightnessOverride
    {
        public BrightnessOverride(Brightness oldBrightness, Brightness newBrightness)
        {
            OldBrightness = oldBrightness;
            NewBrightness = newBrightness;
        }

        public Brightness OldBrightness { get; }

        public Brightness NewBrightness { get; }
    }
}
