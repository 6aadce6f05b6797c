// Stand-in for Plugin.MediaManager (the types the in-tree interfaces and delegates of
// 012/src/Plugin/MediaManager lack): the host has no audio output, so every Play fails and says so
// through StatusChanged and MediaFailed.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.MediaManager.Abstractions;
using Plugin.MediaManager.Abstractions.Enums;
using Plugin.MediaManager.Abstractions.EventArguments;

namespace Plugin.MediaManager.Abstractions
{
    public interface IMediaFile
    {
        string Url { get; }
    }

    public interface IMediaQueue
    {
        IMediaFile Current { get; }

        void Clear();
    }

    public interface IPlaybackManager
    {
        TimeSpan Duration { get; }

        TimeSpan Position { get; }
    }

    public interface IMediaManager
    {
        IMediaQueue MediaQueue { get; }

        IPlaybackManager AudioPlayer { get; }

        Dictionary<string, string> RequestHeaders { get; }

        event StatusChangedEventHandler StatusChanged;

        event PlayingChangedEventHandler PlayingChanged;

        event MediaFinishedEventHandler MediaFinished;

        event MediaFailedEventHandler MediaFailed;

        Task Play(string url);

        Task Stop();
    }
}

namespace Plugin.MediaManager.Abstractions.EventArguments
{
    public class StatusChangedEventArgs : EventArgs
    {
        public StatusChangedEventArgs(MediaPlayerStatus status) => Status = status;

        public MediaPlayerStatus Status { get; }
    }

    public class MediaFinishedEventArgs : EventArgs
    {
        public MediaFinishedEventArgs(IMediaFile file) => File = file;

        public IMediaFile File { get; }
    }

    public class MediaFailedEventArgs : EventArgs
    {
        public MediaFailedEventArgs(Exception exception) => Exception = exception;

        public Exception Exception { get; }
    }

    public class PlayingChangedEventArgs : EventArgs
    {
    }

    public class MediaFileChangedEventArgs : EventArgs
    {
    }

    public class MediaFileFailedEventArgs : EventArgs
    {
    }

    public class VolumeChangedEventArgs : EventArgs
    {
    }

    public class BufferingChangedEventArgs : EventArgs
    {
    }

    public class MetadataChangedEventArgs : EventArgs
    {
    }

    public class QueueMediaChangedEventArgs : EventArgs
    {
    }

    public class QueueEndedEventArgs : EventArgs
    {
    }
}

namespace Plugin.MediaManager
{
    public static class CrossMediaManager
    {
        public static IMediaManager Current { get; } = new SilentMediaManager();

        private sealed class MediaFile : IMediaFile
        {
            public MediaFile(string url) => Url = url;

            public string Url { get; }
        }

        private sealed class MediaQueue : IMediaQueue
        {
            public IMediaFile Current { get; set; }

            public void Clear() => Current = null;
        }

        private sealed class NoPlayback : IPlaybackManager
        {
            public TimeSpan Duration => TimeSpan.Zero;

            public TimeSpan Position => TimeSpan.Zero;
        }

        private sealed class SilentMediaManager : IMediaManager
        {
            private readonly MediaQueue _queue = new MediaQueue();
            private MediaPlayerStatus _status = MediaPlayerStatus.Stopped;

            public IMediaQueue MediaQueue => _queue;

            public IPlaybackManager AudioPlayer { get; } = new NoPlayback();

            public Dictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string>();

            public event StatusChangedEventHandler StatusChanged;

            public event PlayingChangedEventHandler PlayingChanged;

            public event MediaFinishedEventHandler MediaFinished;

            public event MediaFailedEventHandler MediaFailed;

            public Task Play(string url)
            {
                _queue.Current = new MediaFile(url);
                SetStatus(MediaPlayerStatus.Failed);
                MediaFailed?.Invoke(this, new MediaFailedEventArgs(new NotSupportedException("This device has no audio output.")));
                return Task.CompletedTask;
            }

            public Task Stop()
            {
                SetStatus(MediaPlayerStatus.Stopped);
                return Task.CompletedTask;
            }

            private void SetStatus(MediaPlayerStatus status)
            {
                if (_status == status)
                    return;
                _status = status;
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
            }
        }
    }
}
