/*
 * Tracks whether one correspondent, given by the wmid passed to the constructor, is typing,
 * sending a file or recording audio. It also reports the local user's own activity through the
 * signal source. Incoming events from this wmid set or clear the three Is flags, stamp a start
 * time and refresh ActivityDate. Each change to a start time restarts a 15-second timer that
 * clears the matching flag, so the flag still expires when no stop event arrives. The Update
 * methods keep their own record of what was last sent, so a stop goes out only after a start.
 */
using App.Core;
using App.Extensions;
using System;
using System.Reactive.Linq;
using TelleTix.Core.Logging;
using TelleTix.Extensions;
using TelleTix.Push;

namespace TelleTix.Core.Model
{
    public class WmSignalTypingState : ObservableObject
    {
        private readonly string _wmid;
        private readonly WmSignalNotificationSource _wmSignal;
        /// <summary>
        /// Minimum gap between start-typing signals; calls at 0 s, 1 s and 2.5 s send only at 0 s
        /// and 2.5 s.
        /// </summary>
        private static readonly TimeSpan StartTypingSendPeriod = TimeSpan.FromSeconds(2);

        private DateTime? _corrStartTypingTs;

        private DateTime? _corrStartSendingFileTs;

        private DateTime? _corrStartRecordingAudioTs;

        /// <summary>
        /// Time of the last event of any handled kind from this correspondent.
        /// </summary>
        private DateTime? _activityDate;

        /// <summary>
        /// MinValue lets the first typing call send at once.
        /// </summary>
        private DateTime _nextStartTypingSendTime = DateTime.MinValue;

        private bool _isTyping;

        private bool _isSendingFile;

        private bool _isRecordingAudio;

        /// <summary>
        /// This and the next two fields hold the local state last reported, separate from the
        /// correspondent's flags above.
        /// </summary>
        private bool _typing;

        private bool _sendingFile;

        private bool _recordingAudioFile;

        public WmSignalTypingState(string wmid, WmSignalNotificationSource wmsignal)
        {
            _wmid = wmid;
            _wmSignal = wmsignal;
            // Switch drops the previous timer whenever the timestamp changes, so the flag clears
            // 15 seconds after the latest start: starts at 0 s and 10 s clear it at 25 s.
            MyReactiveEx.MyWhenAnyPropertyChanged(this, nameof(CorrStartTypingTs))
                .Select(_ => Observable.Timer(TimeSpan.FromSeconds(15)).ToWeakObservable(this))
                .Switch()
                .Subscribe(_ => IsTyping = false);
            MyReactiveEx.MyWhenAnyPropertyChanged(this, nameof(CorrStartSendingFileTs))
                .Select(_ => Observable.Timer(TimeSpan.FromSeconds(15)).ToWeakObservable(this))
                .Switch()
                .Subscribe(_ => IsSendingFile = false);
            MyReactiveEx.MyWhenAnyPropertyChanged(this, nameof(CorrStartRecordingAudioTs))
                .Select(_ => Observable.Timer(TimeSpan.FromSeconds(15)).ToWeakObservable(this))
                .Switch()
                .Subscribe(_ => IsRecordingAudio = false);
            // The handler goes through WeakEventHandler.Wrap with a callback that detaches it from
            // OnEvent; nothing in this class removes it otherwise.
            EventHandler<WmSignalEventArgs> eh = global::App.Utils.WeakEventHandler.Wrap<WmSignalEventArgs, WmSignalNotificationSource>(OnWmSignalEvent, _wmSignal, (m, h) => m.OnEvent -= h);
            _wmSignal.OnEvent += eh;
        }

        public DateTime? CorrStartTypingTs { get => _corrStartTypingTs; set => SetProperty(ref _corrStartTypingTs, value); }
        public DateTime? CorrStartSendingFileTs { get => _corrStartSendingFileTs; set => SetProperty(ref _corrStartSendingFileTs, value); }
        public DateTime? CorrStartRecordingAudioTs { get => _corrStartRecordingAudioTs; set => SetProperty(ref _corrStartRecordingAudioTs, value); }

        public DateTime? ActivityDate { get => _activityDate; set => SetProperty(ref _activityDate, value); }

        public bool IsTyping { get => _isTyping; set => SetProperty(ref _isTyping, value); }

        public bool IsSendingFile { get => _isSendingFile; set => SetProperty(ref _isSendingFile, value); }

        public bool IsRecordingAudio { get => _isRecordingAudio; set => SetProperty(ref _isRecordingAudio, value); }

        /// <summary>
        /// Passing true first sends stop signals for file sending and audio recording if those were
        /// active, then sends start typing at most once per period. Passing false sends stop typing
        /// only if typing was last reported true.
        /// </summary>
        public async void UpdateTypingState(bool typing)
        {
            if (_typing && !typing)
            {
                _typing = typing;
                await _wmSignal.SendStopTyping(_wmid).ConfigureAwait(false);
            }
            else if (typing)
            {
                // The flag is set before the await, so a second call made while the send is
                // pending already sees the new state.
                _typing = typing;
                UpdateSendingFileState(false);
                UpdateRecordingAudioState(false);
                if ( _nextStartTypingSendTime <= DateTime.UtcNow)
                {
                    // The next allowed time is set before awaiting, so calls inside the window
                    // skip the send even while it is unfinished.
                    _nextStartTypingSendTime = DateTime.UtcNow.Add(StartTypingSendPeriod);
                    await _wmSignal.SendStartTyping(_wmid).ConfigureAwait(false);
                    // Stamping this time restarts the 15-second timer that clears IsTyping.
                    CorrStartTypingTs = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// A start is sent on every call with true, without throttling; a stop is sent only after a
        /// start.
        /// </summary>
        public async void UpdateRecordingAudioState(bool sending)
        {
            if (_recordingAudioFile && !sending)
            {
                _recordingAudioFile = sending;
                await _wmSignal.SendStopRecordingAudio(_wmid).ConfigureAwait(false);
            }
            else if (sending)
            {
                _recordingAudioFile = sending;
                await _wmSignal.SendStartRecordingAudio(_wmid).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same rules as UpdateRecordingAudioState, applied to file sending.
        /// </summary>
        public async void UpdateSendingFileState(bool sending)
        {
            if (_sendingFile && !sending)
            {
                _sendingFile = sending;
                await _wmSignal.SendStopSendingFile(_wmid).ConfigureAwait(false);
            }
            else if (sending)
            {
                _sendingFile = sending;
                await _wmSignal.SendStartSendingFile(_wmid).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Acts only on events whose wmid field, or fromwmid for status updates, equals this
        /// correspondent's wmid; other event types are ignored. Start events raise a flag and stamp
        /// its start time, finish events clear it, and every match refreshes ActivityDate.
        /// </summary>
        private void OnWmSignalEvent(object sender, WmSignalEventArgs e)
        {
            try
            {
                switch (e.Type)
                {
                    case "startTyping":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsTyping = true;
                            CorrStartTypingTs = DateTime.UtcNow;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    case "stopTyping":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsTyping = false;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    case "sendFileStarted":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsSendingFile = true;
                            CorrStartSendingFileTs = DateTime.UtcNow;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    case "sendFileFinished":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsSendingFile = false;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    case "sendAudioMessageStarted":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsRecordingAudio = true;
                            CorrStartRecordingAudioTs = DateTime.UtcNow;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    case "sendAudioMessageFinished":
                        if ((string)e.DataObject["wmid"] == _wmid)
                        {
                            IsRecordingAudio = false;
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                    // A message status change counts as activity but touches none of the flags.
                    case "updateMessageStatus":
                        if ((string)e.DataObject["fromwmid"] == _wmid)
                        {
                            ActivityDate = DateTime.UtcNow;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception raised while reading the event data is logged here, and the event
                // is dropped without changing further state.
                Logger.Exception(this, ex);
            }
        }

    }
}
