namespace TelleTix.Core
{
    /// <summary>
    /// A screen brightness from 0 (darkest) to 1 (brightest); a negative value means the screen
    /// follows the system's brightness.
    /// </summary>
    public readonly struct Brightness
    {
        public Brightness(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    /// <summary>
    /// A brightness set over the one in force before, which StopOverride brings back.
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
