// Stand-in for Plugin.AudioRecorder: the host has no microphone, so recording cannot start and
// there is never a recorded file.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.AudioRecorder
{
    public class AudioRecorderService
    {
        public bool StopRecordingOnSilence { get; set; } = true;

        public bool StopRecordingAfterTimeout { get; set; } = true;

        public TimeSpan TotalAudioTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>Level, from 0 to 1, under which input counts as silence.</summary>
        public float SilenceThreshold { get; set; } = .15f;

        /// <summary>Raised with the file path when a recording ends (null when nothing was kept).</summary>
        public event EventHandler<string> AudioInputReceived;

        public Task<Task<string>> StartRecording()
            => throw new InvalidOperationException("This device has no microphone.");

        public Task StopRecording(bool continueProcessing = true) => Task.CompletedTask;

        public Stream GetAudioFileStream() => null;
    }
}
