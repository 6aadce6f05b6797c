/*
 * View model for one file attached to a chat message, driving the cell's visibility flags,
 * preview, upload state and inline audio playback. An instance is built from loaded file details,
 * from an item still being sent, or from a bare id that Fill completes later. The upload path
 * subscribes to the sending item's state and percent and maps them onto the progress, retry and
 * cancel flags. Playback goes through a media manager resolved lazily from the container. Starting
 * playback attaches event handlers, and stopping, finishing or failing detaches them, while
 * SetStatus keeps the status field and the control icon in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Core.Model;
using Api.Core;
using App.Extensions;
using Xamarin.Forms;
using IO.Swagger.Model;
using Plugin.MediaManager.Abstractions;
using Plugin.MediaManager.Abstractions.Enums;
using Plugin.MediaManager.Abstractions.EventArguments;
using TelleTix.Core;
using TelleTix.Core.Chat;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Core.Tracking;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.Controls;
using TelleTix.Core.Messages;
using TalvoTor.Api;
using Resx;

namespace TelleTix.ViewModels.Messages
{
  public class FileAttachement : RepeaterViewCellBase
  {
    /// <summary>
    /// Raised at the end of Fill and, on the main thread, from ForceUpdateSize, so a listener can
    /// re-measure the cell once its content is known.
    /// </summary>
    public event Action FileInfoInitializedEvent;
    private TimeSpan imageCacheDuration = ListItemBase.DefaultImageCacheDuration;
    public TimeSpan ImageCacheDuration
    {
      get => imageCacheDuration;
      set => SetProperty(ref imageCacheDuration, value);
    }

    private ICommand imageLoadingErrorCommand;
    private ICommand imageLoadingSuccessCommand;
    public ICommand ImageLoadingErrorCommand
    {
      get => imageLoadingErrorCommand;
      set => SetProperty(ref imageLoadingErrorCommand, value);
    }

    public ICommand ImageLoadingSuccessCommand
    {
      get => imageLoadingSuccessCommand;
      set => SetProperty(ref imageLoadingSuccessCommand, value);
    }

    /// <summary>
    /// Every public constructor chains here, so each instance starts visible and loading with both
    /// image-load commands set. The success command swaps the details view for the preview. The
    /// error command falls back to the details view and shows the file icon only when no upload
    /// status is shown.
    /// </summary>
    private FileAttachement()
    {
      Visible = true;
      IsLoading = true;
      ImageLoadingSuccessCommand = new Command(() =>
      {
        IsLoading = false;
        PreviewVisible = true;
        DetailsVisible = false;
      });

      ImageLoadingErrorCommand = new Command(() =>
      {
        IsLoading = false;
        DetailsImageVisible = !UploadStatusVisible;
        DetailsVisible = true;
        PreviewVisible = false;
        ForceUpdateSize();
      });
    }

    /// <summary>
    /// Id comes from WmFilesId, and passing true to Fill clears Description instead of copying it.
    /// </summary>
    public FileAttachement(FileDetails m, List<FileDetails> siblings = null) : this()
    {
      Id = m.WmFilesId;
      Fill(m, siblings, true);
    }

    public string ContextWmid { get; set; }
    public int Src { get; set; }
    /// <summary>
    /// Chains with source 0, so Url is built from the sending item's file id before the
    /// upload-specific fields below are set.
    /// </summary>
    public FileAttachement(SendingChatHistoryItem m) : this(m.Item.FileId, m.Item.CorrWmid, 0)
    {
      var item = m.Item;
      {
        FileName = item.FileName;
        FileSize = item.FileSize.Sizify();
        Description = null;
        DetailsImageVisible = false;
        IsLoading = false;
        UploadProgressVisible = true;
        UploadStatusVisible = true;
        // Retry takes precedence: a tap retries when the item allows it, otherwise cancels when
        // that is allowed, and does nothing if neither is.
        UploadStatusImageCommand = new Command(() =>
        {
          if (m.CanTryRetry())
            m.TryRetry();
          else
          if (m.CanTryCancel())
            m.TryCancel();
        });
      }
      // Images preview straight from the locally stored file; other files show the details layout
      // instead.
      if (item.FileIsImage)
      {
        Preview = ImageSource.FromFile(item.GetStoredFilePath());
        PreviewVisible = true;
      }
      else
      {
        DetailsVisible = true;
      }

      // Maps each sending state onto the upload controls. Only Failed makes the cell tappable, by
      // routing Command to the retry/cancel command, while Waiting and every other state clear it.
      m.Item.MyWhenAnyPropertyChanged(nameof(m.Item.SendingState))
                .ToWeakObservable(this)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                  if (x.SendingState == SendingStates.Failed)
                  {
                    CancelButtonVisible = false;
                    UploadProgressVisible = false;
                    RetryImageVisible = true;
                    WaitingForUploadVisible = false;
                    Command = UploadStatusImageCommand;
                  }
                  else
                  if (x.SendingState == SendingStates.Waiting)
                  {
                    CancelButtonVisible = true;
                    UploadProgressVisible = false;
                    RetryImageVisible = false;
                    WaitingForUploadVisible = true;
                    Command = null;
                  }
                  else
                  {
                    CancelButtonVisible = true;
                    UploadProgressVisible = true;
                    RetryImageVisible = false;
                    WaitingForUploadVisible = false;
                    Command = null;
                  }
                });
      // Percent is scaled to a 0..1 fraction, e.g. 45 becomes 0.45.
      m.Item.MyWhenAnyPropertyChanged(nameof(m.Item.UploadProgressPercent))
                .ToWeakObservable(this)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                  UploadProgress = x.UploadProgressPercent / 100.0;
                });
      ForceUpdateSize();
    }

    /// <summary>
    /// Posts the initialized event to the main thread, so handlers can touch the view whichever
    /// thread calls this.
    /// </summary>
    void ForceUpdateSize()
    {
      Device.BeginInvokeOnMainThread(() =>
      {
        FileInfoInitializedEvent?.Invoke();
      });
    }
    /// <summary>
    /// Url is only built for a non-empty id, which is trimmed first; with a null or empty id Url
    /// stays null but Id is still stored.
    /// </summary>
    public FileAttachement(string id, string corrWmid, int src) : this()
    {
      DetailsImageVisible = true;
      if (!string.IsNullOrEmpty(id))
      {
        Url = ApiUriHelper.GetFileUri(src, id.Trim());
      }

      ContextWmid = corrWmid;
      Src = src;
      Id = id;
    }
    /// <summary>
    /// Resolved on first use and cached in _mediaManager.
    /// </summary>
    IMediaManager MediaManager => _mediaManager ?? (_mediaManager = Core.Ioc.Resolver.Resolve<IMediaManager>());

    /// <summary>
    /// Copies file details into the bound properties and picks one of three layouts: image preview,
    /// inline audio player, or plain details with the type icon. All three set Command to the same
    /// navigation command. Siblings is replaced only when a list is given. With skipDescription
    /// false, Description is set only when it differs from the file name; otherwise it keeps its
    /// previous value.
    /// </summary>
    public void Fill(FileDetails f, List<FileDetails> siblings = null, bool skipDescription = false)
    {
      if (siblings != null)
        Siblings = siblings;
      Item = f;
      FileName = f.FileName;
      FileSize = f.Size.Sizify();
      if (!skipDescription)
      {
        if (f.FileName != f.Description)
          Description = f.Description;
      }
      else
        Description = null;

      FileTypeImage = f.FileTypeImage;
      if (f.HasAnyPreview())
      {
        Preview = f.Preview;
        Command = NavigationHelper.FileChatMessage;
        PreviewVisible = true;
      }
      else if (f.HasAudioPreview)
      {
        DetailsImageVisible = false;
        DetailsVisible = true;
        MediaVisible = true;
        MediaUrl = f.AudioUrl;
        Command = NavigationHelper.FileChatMessage;
      }
      else
      {
        DetailsImageVisible = true;
        DetailsVisible = true;
        Command = NavigationHelper.FileChatMessage;
      }

      // The download command reads Item when invoked, so it uses whatever details the last Fill
      // stored.
      var dc = new Command(async () =>
      {
        await Core.Ioc.Resolver.Resolve<IFileDownloader>().Download(Item).ConfigureAwait(false);
      });

      DownloadCommand = dc;

      // Resets playback to Stopped, which also zeroes progress and sets the play icon on the main
      // thread.
      SetStatus(MediaPlayerStatus.Stopped);
      // Toggles playback. It starts when another URL is current or this one is stopped, paused or
      // failed, and stops when this URL is loading, buffering or playing.
      PlayCommand = new Command(async () =>
              {

                if (!IsCurrentMedia() || !IsActive())
                  await AudioPlay().ConfigureAwait(false);
                else
                  await AudioStop().ConfigureAwait(false);
              });

      ControlImage = "assets/all/icons/icons_media_play.png";


      // Ends the loading state and notifies listeners directly, on the calling thread.
      IsLoading = false;
      FileInfoInitializedEvent?.Invoke();
    }

    public List<FileDetails> Siblings { get; set; }

    /// <summary>
    /// Stops whatever is playing and empties the queue before attaching this instance's handlers,
    /// so only this URL gets queued. When Item is set, the session value from the user model's file
    /// source is sent as a secure, HTTP-only session_id cookie header together with a fixed locale.
    /// Any exception is reported and shown as a two-second toast.
    /// </summary>
    async Task AudioPlay()
    {
      try
      {
        await MediaManager.Stop();
        MediaManager.MediaQueue.Clear();
        MediaManager.PlayingChanged += OnPlayingChanged;
        MediaManager.StatusChanged += CurrentOnStatusChanged;
        MediaManager.MediaFinished += OnMediaFinished;
        MediaManager.MediaFailed += OnMediaFailed;
        SetStatus(MediaPlayerStatus.Loading);
        if (Item != null)
        {
          var session = await Core.Ioc.Resolver.Resolve<QuaritroUserModel>().WmFiles.SessionSource.GetCookie();
          var sessionCookie = new Cookie("session_id", session) { Secure = true, HttpOnly = true };
          MediaManager.RequestHeaders["Cookie"] = $"{sessionCookie}; locale=ru-RU";
        }
        await MediaManager.Play(MediaUrl).ConfigureAwait(false);

      }
      catch (Exception ex)
      {
        Tracker.Report(ex);
        UserDialogsHelper.ToastError(SR.Chat_FailedToPlayMedia, 2000);
      }
    }
    /// <summary>
    /// Clears progress, detaches this instance's handlers and marks playback failed.
    /// </summary>
    void OnMediaFailed(object sender, MediaFailedEventArgs e)
    {
      PlayProgress = 0;
      Unsubscribe();
      SetStatus(MediaPlayerStatus.Failed);
    }
    void Unsubscribe()
    {
      MediaManager.PlayingChanged -= OnPlayingChanged;
      MediaManager.MediaFinished -= OnMediaFinished;
      MediaManager.StatusChanged -= CurrentOnStatusChanged;
      MediaManager.MediaFailed -= OnMediaFailed;
    }
    /// <summary>
    /// Only a finished item whose URL matches this attachment resets progress and detaches the
    /// handlers. The manager is stopped in either case, and any exception is swallowed.
    /// </summary>
    async void OnMediaFinished(object sender, MediaFinishedEventArgs e)
    {
      try
      {
        if (e.File?.Url == MediaUrl)
        {
          PlayProgress = 0;
          Unsubscribe();
          SetStatus(MediaPlayerStatus.Stopped);
        }

        await MediaManager.Stop();
      }
      catch { }



    }
    /// <summary>
    /// Detaches first so the status events raised by stopping are not handled, then sets Stopped
    /// directly; exceptions are only reported.
    /// </summary>
    async Task AudioStop()
    {
      try
      {
        Unsubscribe();
        await MediaManager.Stop();
        SetStatus(MediaPlayerStatus.Stopped);
      }
      catch (Exception ex)
      {
        Tracker.Report(ex);
      }
    }
    /// <summary>
    /// The media manager is resolved from the container rather than created here, so the handlers
    /// use this URL check to ignore events about other media.
    /// </summary>
    bool IsCurrentMedia()
    {
      return MediaManager.MediaQueue.Current?.Url == MediaUrl;
    }
    /// <summary>
    /// Loading, buffering and playing count as active; Stopped, Paused and Failed do not, so
    /// PlayCommand restarts playback from those.
    /// </summary>
    bool IsActive()
    {
      return new[] {
        MediaPlayerStatus.Loading,
                MediaPlayerStatus.Buffering,
                MediaPlayerStatus.Playing}.Contains(_currentStatus);
    }
    /// <summary>
    /// Last status passed to SetStatus, written synchronously so IsActive sees it before the posted
    /// UI update runs.
    /// </summary>
    MediaPlayerStatus _currentStatus;

    /// <summary>
    /// Forwards status changes only while this attachment's URL is the current queue item.
    /// </summary>
    private void CurrentOnStatusChanged(object sender, StatusChangedEventArgs e)
    {
      if (!IsCurrentMedia())
        return;
      SetStatus(e.Status);
    }

    /// <summary>
    /// Any status outside the six handled values throws inside the posted delegate, on the main
    /// thread, rather than at the call site.
    /// </summary>
    void SetStatus(MediaPlayerStatus status)
    {
      _currentStatus = status;
      Device.BeginInvokeOnMainThread(() =>
      {
        switch (status)
        {
          case MediaPlayerStatus.Stopped:
            PlayProgress = 0;
            PlayStatus = "Stopped";
            ControlImage = "assets/all/icons/icons_media_play.png";
            break;

          case MediaPlayerStatus.Paused:
            PlayStatus = "Paused";
            ControlImage = "assets/all/icons/icons_media_play.png";
            break;

          case MediaPlayerStatus.Playing:
            PlayStatus = "Playing";
            ControlImage = "assets/all/icons/icons_media_pause.png";
            break;

          case MediaPlayerStatus.Loading:
            PlayStatus = "Loading";
            ControlImage = "assets/all/icons/icons_media_loading.png";
            break;

          case MediaPlayerStatus.Buffering:
            PlayStatus = "Buffering";
            ControlImage = "assets/all/icons/icons_media_loading.png";
            break;

          case MediaPlayerStatus.Failed:
            PlayProgress = 0;
            PlayStatus = "Failed";
            ControlImage = "assets/all/icons/icons_media_play.png";
            break;

          default:
            throw new ArgumentOutOfRangeException();
        }
      });



    }

    /// <summary>
    /// The zero-duration check avoids dividing by zero before the media length is known. For
    /// example, a position of 30 s in 120 s gives 0.25.
    /// </summary>
    void OnPlayingChanged(object sender, PlayingChangedEventArgs e)
    {
      if (!IsCurrentMedia())
        return;
      var player = MediaManager.AudioPlayer;
      if (player == null)
        return;
      if (player.Duration == TimeSpan.Zero)
        return;
      var progress = player.Position.TotalMilliseconds / player.Duration.TotalMilliseconds;
      Device.BeginInvokeOnMainThread(() =>
      {
        PlayProgress = progress;
      });



    }


    public ImageSource ControlImage
    {
      get => controlImage; set => SetProperty(ref controlImage, value);
    }
    public string PlayStatus
    {
      get => playStatus;
      set => SetProperty(ref playStatus, value);
    }

    /// <summary>
    /// Set by Fill and null until then; while it is null, AudioPlay sends no cookie header.
    /// </summary>
    public FileDetails Item { get; set; }
    public string Url { get; set; }
    public string FileName
    {
      get => fileName;
      set => SetProperty(ref fileName, value);
    }

    public string Description
    {
      get => description;
      set => SetProperty(ref description, value);
    }

    public string FileSize
    {
      get => fileSize;
      set => SetProperty(ref fileSize, value);
    }

    public string Id
    {
      get => id;
      set => SetProperty(ref id, value);
    }

    /// <summary>
    /// Set only on the audio branch of Fill; PlayCommand and the media event handlers compare
    /// against it.
    /// </summary>
    public string MediaUrl
    {
      get => mediaUrl;
      set => SetProperty(ref mediaUrl, value);
    }

    public double PlayProgress
    {
      get => playProgress;
      set => SetProperty(ref playProgress, value);
    }

    public ImageSource Preview { get => preview; set => SetProperty(ref preview, value); }
    public ImageSource FileTypeImage { get => _fileTypeImage; set => SetProperty(ref _fileTypeImage, value); }
    public bool MediaVisible { get => _mediaVisible; set => SetProperty(ref _mediaVisible, value); }
    public bool PreviewVisible { get => _previewVisible; set => SetProperty(ref _previewVisible, value); }
    public bool DetailsVisible { get => detailsVisible; set => SetProperty(ref detailsVisible, value); }
    public bool DetailsImageVisible { get => _detailsImageVisible; set => SetProperty(ref _detailsImageVisible, value); }
    public bool RetryImageVisible { get => _retryImageVisible; set => SetProperty(ref _retryImageVisible, value); }
    public bool IsLoading
    {
      get => isLoading;
      set => SetProperty(ref isLoading, value);
    }

    public bool UploadProgressVisible { get => _uploadProgressVisible; set => SetProperty(ref _uploadProgressVisible, value); }
    public bool CancelButtonVisible { get => _cancelButtonVisible; set => SetProperty(ref _cancelButtonVisible, value); }
    public bool UploadStatusVisible { get => _uploadStatusVisible; set => SetProperty(ref _uploadStatusVisible, value); }
    public bool WaitingForUploadVisible { get => _waitingForUploadVisible; set => SetProperty(ref _waitingForUploadVisible, value); }
    /// <summary>
    /// Holds the upload fraction from 0 to 1, as set by the sending-item subscription.
    /// </summary>
    public double UploadProgress { get => _progressPercent; set => SetProperty(ref _progressPercent, value); }
    
    public bool Visible
    {
      get => visible;
      set => SetProperty(ref visible, value);
    }

    public ICommand PlayCommand { get => _playCommand; set => SetProperty(ref _playCommand, value); }
    public ICommand DownloadCommand { get => _downloadCommmand; set => SetProperty(ref _downloadCommmand, value); }
    public ICommand UploadStatusImageCommand { get => _uploadStatusImageCommand; set => SetProperty(ref _uploadStatusImageCommand, value); }

    private ImageSource controlImage;
    private string playStatus;
    private string fileName;
    private string description;
    private string fileSize;
    private string id;
    private string mediaUrl;
    private double playProgress;
    private ImageSource preview;
    private ImageSource _fileTypeImage;
    private bool _mediaVisible;
    private bool _previewVisible;
    private bool detailsVisible;
    private bool _detailsImageVisible;
    private bool _retryImageVisible;
    private bool isLoading;
    private bool _uploadProgressVisible;
    private bool _cancelButtonVisible;
    private bool _uploadStatusVisible;
    private bool _waitingForUploadVisible;
    private double _progressPercent;
    private bool visible;
    private ICommand _playCommand;
    private ICommand _downloadCommmand;
    private ICommand _uploadStatusImageCommand;
    IMediaManager _mediaManager;
  }
}
