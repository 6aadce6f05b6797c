/*
 * Declares a call-sound player whose Start takes a SoundTypes value and whose Stop takes none.
 */
namespace TelleTix.Core.Sounds
{
    public enum SoundTypes { 
        Ringtone,
        VideoCallHang,
        VideoCallRing
    }

    public interface IIncomingCallSound
    {
        void Start(SoundTypes type);
        void Stop();
    }
}
