/*
 * Brightness service that reports no support: Set and StopOverride do nothing, and Current and
 * IsOverrideActive keep their default values.
 */
namespace TelleTix.Core
{
    public class NotSupportedScreenBrightnessService : IScreenBrightnessService
    {
        public bool IsSupported => false;
        public void StopOverride()
        {
        }

        public void Set(Brightness brightness)
        {
        }

        public Brightness Current { get; }
        public bool IsOverrideActive { get; }
    }
}
