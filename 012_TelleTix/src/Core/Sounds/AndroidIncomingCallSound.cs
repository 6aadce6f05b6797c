using Android.Media;

namespace TelleTix.Core.Sounds
{
    /// <summary>
    /// The call screens' sounds on Android: the phone's ringtone for a call coming in, the ringback
    /// tone while a call goes out and the busy tone when it hangs up; Stop silences whichever plays.
    /// </summary>
    public class AndroidIncomingCallSound : IIncomingCallSound
    {
        private Ringtone _ringtone;
        private ToneGenerator _tone;

        public void Start(SoundTypes type)
        {
            Stop();
            if (type == SoundTypes.Ringtone)
            {
                _ringtone = RingtoneManager.GetRingtone(Android.App.Application.Context, RingtoneManager.GetDefaultUri(RingtoneType.Ringtone));
                _ringtone?.Play();
            }
            else
            {
                _tone = new ToneGenerator(Stream.VoiceCall, 80);
                _tone.StartTone(type == SoundTypes.VideoCallRing ? Tone.SupRingtone : Tone.SupBusy);
            }
        }

        public void Stop()
        {
            _ringtone?.Stop();
            _ringtone = null;
            _tone?.Release();
            _tone = null;
        }
    }
}
