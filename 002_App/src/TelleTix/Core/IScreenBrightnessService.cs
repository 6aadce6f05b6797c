/*
 * Brightness control: read the current value, set a new one, or stop an override; IsOverrideActive
 * and IsSupported are read-only.
 */
namespace TelleTix.Core {
    public interface IScreenBrightnessService {
        Brightness Current { get; }
        bool IsOverrideActive { get; }
        bool IsSupported { get; }
        void Set(Brightness brightness);
        void StopOverride();
    }
}
