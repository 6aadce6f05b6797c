/*
 * Drives one audio or video call screen from setup to hang-up. LoadData copies the call's init
 * data into bindable properties and requests the Calling state. Every later state change goes
 * through UpdateState, which runs the transition on the main thread; it can come from a view
 * command, the back button, a cancel message or the no-answer timer. Calling asks for permissions,
 * subscribes to cancel messages, arms the timeout and, when AsksFirst is set, rings and waits for
 * the user's answer. Connected starts the running clock and sends an accept request; Ended and
 * Rejected both finish in EndCall, which sets a flag that turns every later transition into a
 * no-op.
 */
using System;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Threading;
using App.Core.Security;
using App.Extensions;
using Api.Core;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using TelleTix.Core.Comissions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Sounds;
using DynamicData.Binding;
using TelleTix.Push;
using TelleTix.Push.Handlers;
using TalvoTor.Api.Requests.WmVideo;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using System.Threading.Tasks;
using TelleTix.Core.Location;
using TelleTix.Core.Push.EventHandlers;
using ICommand = System.Windows.Input.ICommand;
using static Xamarin.Essentials.Permissions;

namespace TelleTix.ViewModels
{
    public abstract class RoomViewModelBase : DataViewModelBase
    {
        /// <summary>
        /// One-shot limit for an unanswered call; if it elapses while the call is still unconnected
        /// and the screen is visible, the call is treated as rejected.
        /// </summary>
        private static readonly TimeSpan CallingTimeout = TimeSpan.FromSeconds(300);

        private readonly IDevicePlatform _quaritro;
        private readonly IIncomingCallSound _sound;
        private readonly IMessagingCenter _mc;

        /// <summary>
        /// Set once the call reaches Connected and cleared by EndCall. It decides whether an ended
        /// outgoing call sends a reject request and whether the "call ended" toast appears, and
        /// clearing it stops the per-second clock timer.
        /// </summary>
        private bool _isConnected;
        private ScalingTypes scalingType;
        private string callTime;
        private bool micEnabled;
        private bool speakerPhoneEnabled;
        private bool videoEnabled;
        private bool videoDisallowed;
        private bool isCallRunning;
        private string _callStatus;
        private bool canSwitchCamera;
        private bool _canSwitchVideo;
        private string wmid;
        private string _wmidText;
        private string nick;
        private string roomId;
        private string userName;
        private ImageSource avatar;


        private VideoCallState _state;
        /// <summary>
        /// Set by EndCall; once true, UpdateStateImpl returns at its first check, so connect, end
        /// or reject signals arriving after hang-up change nothing.
        /// </summary>
        private bool _alreadyDisconnected;

        public RoomInitData InitData { get; set; }

        public bool VideoAvailable { get; set; }

        public ICommand ConnectedCommand { get; set; }

        public ICommand DisconnectedCommand { get; set; }

        public ICommand EndCallCommand { get; set; }

        public ICommand CallErrorCommand { get; set; }

        public ICommand ToggleMicCommand { get; set; }

        public ICommand ToggleSpeakerPhoneCommand { get; set; }

        public ICommand ToggleVideoCommand { get; set; }

        public ICommand SwitchScalingCommand { get; set; }

        public ScalingTypes ScalingType
        {
            get => scalingType;
            set => SetProperty(ref scalingType, value);
        }

        public string CallTime
        {
            get => callTime;
            set => SetProperty(ref callTime, value);
        }

        public bool MicEnabled
        {
            get => micEnabled;
            set => SetProperty(ref micEnabled, value);
        }

        public bool SpeakerPhoneEnabled
        {
            get => speakerPhoneEnabled;
            set => SetProperty(ref speakerPhoneEnabled, value);
        }

        public bool VideoEnabled
        {
            // Reads false whenever VideoAvailable is false, even if the stored flag is true, so
            // bindings never show video as on for such a screen.
            get => VideoAvailable && videoEnabled;
            set => SetProperty(ref videoEnabled, value);
        }

        public bool VideoDisallowed
        {
            get => videoDisallowed;
            set => SetProperty(ref videoDisallowed, value);
        }

        public bool IsCallRunning
        {
            get => isCallRunning;
            set => SetProperty(ref isCallRunning, value);
        }

        public string CallStatus
        {
            get => _callStatus;
            set => SetProperty(ref _callStatus, value);
        }

        public bool CanSwitchCamera
        {
            get => canSwitchCamera;
            set => SetProperty(ref canSwitchCamera, value);
        }

        public bool CanSwitchVideo
        {
            get => _canSwitchVideo;
            set => SetProperty(ref _canSwitchVideo, value);
        }

        public string Wmid
        {
            get => wmid;
            set => SetProperty(ref wmid, value);
        }

        public string WmidText
        {
            get => _wmidText;
            set => SetProperty(ref _wmidText, value);
        }

        public string Nick
        {
            get => nick;
            set => SetProperty(ref nick, value);
        }

        public string RoomId
        {
            get => roomId;
            set => SetProperty(ref roomId, value);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        public ImageSource Avatar
        {
            get => avatar;
            set => SetProperty(ref avatar, value);
        }

        protected RoomViewModelBase(IDevicePlatform quaritro, IIncomingCallSound sound, IMessagingCenter mc)
        {
            _state = VideoCallState.New;
            _quaritro = quaritro;
            _sound = sound;
            _mc = mc;
            Title = Resx.SR.Video_Title;

            ConnectedCommand = new Command(() => { UpdateState(VideoCallState.Connected); });

            DisconnectedCommand = new Command(() => { UpdateState(VideoCallState.Ended); });

            // The command argument is ignored; an error only shows a two-second toast and leaves
            // the call state as it is.
            CallErrorCommand = new Command(x =>
            {
                Dialogs.ToastError(Resx.SR.Video_CallError, 2000);
            });

            ToggleMicCommand = new Command(() =>
            {
                MicEnabled = !MicEnabled;
            });

            ToggleSpeakerPhoneCommand = new Command(() =>
            {
                SpeakerPhoneEnabled = !SpeakerPhoneEnabled;
            });

            // Video can only be switched after microphone, camera and Bluetooth permissions are
            // granted; on refusal video is forced off rather than left as it was.
            ToggleVideoCommand = new Command(async () =>
            {
                if (await RequirePermissons(true).ConfigureAwait(true))
                {
                    VideoEnabled = !VideoEnabled;
                }
                else
                {
                    VideoEnabled = false;
                }
            });

            EndCallCommand = new Command(() => { UpdateState(VideoCallState.Ended); });

            // Flips between Fit and Fill; any other ScalingTypes value switches to Fit.
            SwitchScalingCommand = new Command(() => { ScalingType = ScalingType == ScalingTypes.Fit ? ScalingTypes.Fill : ScalingTypes.Fit; });

            MicEnabled = false;
            SpeakerPhoneEnabled = false;
            VideoEnabled = false;
            VideoAvailable = quaritro.IsCameraAvailable();
            ScalingType = ScalingTypes.Fill;

            // Switching cameras needs both a front and a rear camera; this is checked once here,
            // not on each change.
            var multipleCameras = quaritro.IsRearCameraAvailable() && quaritro.IsFrontCameraAvailable();

            // Whenever VideoEnabled changes, CanSwitchCamera becomes multipleCameras AND the new
            // value; a phone with both cameras gets true only while video is on.
            this
                .WhenValueChanged(x => x.VideoEnabled)
                .Select(x => multipleCameras && x)
                .MyBindTo(this, x => x.CanSwitchCamera);
        }

        /// <summary>
        /// Whether the screen asks the user to take the call before joining its room (a call coming
        /// in that the user has not answered yet).
        /// </summary>
        protected virtual bool AsksFirst => false;

        /// <summary>
        /// Checks microphone and Bluetooth-connect permission, plus camera when cam is true,
        /// through the resolved IPermissions service. A refusal shows a two-second toast and
        /// returns false; the caller decides what to do with the result.
        /// </summary>
        public static async Task<bool> RequirePermissons(bool cam)
        {
            var permissions = Resolver.Resolve<IPermissions>();
            var r = await permissions
                .CheckPermissions(
                    (cam
                        ? new BasePermission[] { new Microphone(), new Camera(), new BluetoothConnectPermission() }
                        : new BasePermission[] { new Microphone(), new BluetoothConnectPermission() }),
                    Resx.SR.Video_PermissonsRequiredToMakeCalls).ConfigureAwait(true);

            if (!r)
            {
                Dialogs.ToastError(Resx.SR.Video_PermissonsRequiredToMakeCalls, 2000);
            }

            return r;
        }

        /// <summary>
        /// Reacts only to cancel messages for this screen's room, so a cancel for another room
        /// leaves this call running.
        /// </summary>
        private void OnCallCancelled(VideoCallStateChangedHandler arg, string roomid)
        {
            if (roomid == RoomId)
            {
                UpdateState(VideoCallState.Rejected);
            }
        }

        /// <summary>
        /// Hardware back always ends the call and returns true, so the press is reported as
        /// handled.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            UpdateState(VideoCallState.Ended);
            return true;
        }

        /// <summary>
        /// Transitions are triggered from timers, thread-pool work and message callbacks, so each
        /// one is posted to the main thread, where the state change and UI updates run.
        /// </summary>
        private void UpdateState(VideoCallState to)
        {
            Device.BeginInvokeOnMainThread(async () => { await UpdateStateImpl(to).ConfigureAwait(false); });
        }

        /// <summary>
        /// Runs one transition; _state is only updated after the matching branch completes, and an
        /// unknown state throws ArgumentOutOfRangeException before _state changes.
        /// </summary>
        private async Task UpdateStateImpl(VideoCallState to)
        {
            if (_alreadyDisconnected)
            {
                return;
            }

            switch (to)
            {
                case VideoCallState.New:
                    break;
                case VideoCallState.Calling:
                    await OnCallStart().ConfigureAwait(false);
                    break;
                case VideoCallState.Connected:
                    OnConnected();
                    break;
                case VideoCallState.Ended:
                    // An outgoing call hung up before the other side connected also tells the
                    // server the call is rejected; the request runs on the thread pool so EndCall
                    // does not wait for it.
                    if (InitData.IsOutgoing && !_isConnected)
                    {
                        ThreadPool.QueueUserWorkItem(async s => await DoRejectCall().ConfigureAwait(false));
                    }

                    await EndCall().ConfigureAwait(false);
                    break;

                case VideoCallState.Rejected:
                    if (InitData.IsOutgoing && !_isConnected)
                    {
                        // The "rejected" toast is only for outgoing calls that never connected;
                        // other cases end quietly.
                        Dialogs.Toast(Resx.SR.Video_CallRejected, 2000);
                    }

                    await EndCall().ConfigureAwait(false);
                    break;

                default: throw new ArgumentOutOfRangeException();
            }

            _state = to;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            this.Wmid = this.InitData.Wmid;
            // Without a nick the WMID is shown as the name, and WmidText then stays unset so the
            // same value isn't displayed twice.
            this.Nick = this.InitData.Nick ?? this.InitData.Wmid;
            this.Avatar = ImageExtensions.GetCorrBigIcon(this.InitData.Wmid);

            if (this.Nick != this.Wmid)
            {
                this.WmidText = this.Wmid;
            }

            this.RoomId = this.InitData.RoomId;

            // Keeps a reload during a running call from starting the call again.
            if (!this.IsCallRunning)
            {
                this.UpdateState(VideoCallState.Calling);
            }

            // Keeps the display on for the whole call; EndCall turns it off again.
            DeviceDisplay.KeepScreenOn = true;
            WmVideoRoomStates.AddHandled(this.RoomId);

            // Video switching is offered only if the call was set up with video and video is not
            // disallowed; OnConnected later recomputes it from VideoDisallowed alone.
            this.CanSwitchVideo = !this.VideoDisallowed && this.InitData.VideoEnabled;
            return base.LoadData(mode);
        }

        /// <summary>
        /// Tears down the call. It marks the call as not running, sets the flag that blocks later
        /// transitions, stops any ringing and drops both cancel subscriptions made in OnCallStart.
        /// </summary>
        protected virtual async Task EndCall()
        {
            this.IsCallRunning = false;
            this._alreadyDisconnected = true;
            this._sound.Stop();

            _mc.Unsubscribe<WmVideoControlPushNotificationHandler, WmVideoControlPushNotificationEvent>(this, "CallCancelled");
            _mc.Unsubscribe<VideoCallStateChangedHandler, string>(this, "CallCancelled");


            if (_isConnected)
            {
                Dialogs.Toast(Resx.SR.Video_CallEnded, 2000);
            }

            // _isConnected is cleared last so the toast check above still sees the connected
            // state; clearing it also stops the clock timer from OnConnected at its next tick.
            DeviceDisplay.KeepScreenOn = false;
            _isConnected = false;
        }

        /// <summary>
        /// Sends the accept request for this room as the user found by UserName. If no such user
        /// exists nothing is sent, and any exception is caught and dropped, so the call goes on
        /// either way.
        /// </summary>
        private async Task AcceptCall()
        {
            try
            {
                var u = Resolver.Resolve<global::App.Core.Security.UserManager>().GetUser(this.UserName);

                if (u != null)
                {
                    var model = new BackgroundUserModel(u);
                    var req = new AcceptCallRequest(this.RoomId);
                    await model.Execute(req, false).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnConnected()
        {
            // Only the first Connected signal starts the clock and sends the accept request; later
            // ones do nothing.
            if (!_isConnected)
            {
                var connectTime = DateTime.Now;
                _isConnected = true;
                CallStatus = Resx.SR.Video_CallRunning;
                CanSwitchVideo = !this.VideoDisallowed;

                _sound.Stop();
                _quaritro.Vibrate(300);

                // Shows "00:00:00" at once; the timer below refreshes it every second, so 75
                // seconds after connecting it reads "00:01:15".
                this.CallTime = DateTime.Now.Subtract(connectTime).ToString(@"hh\:mm\:ss");
                ThreadPool.QueueUserWorkItem(async s => await AcceptCall().ConfigureAwait(false));

                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    this.CallTime = DateTime.Now.Subtract(connectTime).ToString(@"hh\:mm\:ss");
                    // Returning _isConnected keeps the timer alive until EndCall clears the flag.
                    return _isConnected;
                });
            }
        }

        private async Task OnCallStart()
        {
            // Camera permission is asked for only when the call was set up with video.
            await RequirePermissons(InitData.VideoEnabled).ConfigureAwait(true);

            // Two message sources can cancel the call under the same "CallCancelled" name. The
            // room-checked overload and the push-handler overload both lead to Rejected.
            _mc.Subscribe<WmVideoControlPushNotificationHandler, WmVideoControlPushNotificationEvent>(this, "CallCancelled", this.OnCallCancelled);
            _mc.Subscribe<VideoCallStateChangedHandler, string>(this, "CallCancelled", this.OnCallCancelled);

            // Returning false makes this fire once, after CallingTimeout; by then a connected
            // call, or one whose screen is no longer visible, is left alone.
            Device.StartTimer(CallingTimeout, () =>
            {
                if (!_isConnected && this.IsVisible)
                {
                    Dialogs.Toast(Resx.SR.Video_NoAnswer, 2000);
                    UpdateState(VideoCallState.Rejected);
                }

                return false;
            });

            // A call coming in rings and asks before it joins the room; refused, or ended while
            // asking (the caller hung up), it ends unanswered.
            if (AsksFirst)
            {
                _sound.Start(SoundTypes.Ringtone);
                CallStatus = Resx.SR.Video_IncomingCall;
                if (!await Dialogs.Confirm(Resx.SR.Video_Answer, Resx.SR.Video_Reject).ConfigureAwait(true) || _alreadyDisconnected)
                {
                    UpdateState(VideoCallState.Ended);
                    return;
                }
            }

            // Reached for outgoing calls and for incoming ones the user accepted. The microphone
            // goes on, while speakerphone and video follow whether the call was set up with video.
            MicEnabled = true;
            SpeakerPhoneEnabled = this.InitData.VideoEnabled;
            VideoEnabled = InitData.VideoEnabled;
            IsCallRunning = true;

            if (this.InitData.IsOutgoing)
            {
                // The caller hears a ringback tone until OnConnected or EndCall stops the sound.
                _sound.Start(SoundTypes.VideoCallRing);
                CallStatus = Resx.SR.Video_OutgoingCallIntro;
            }
        }

        /// <summary>
        /// Any cancel push from the control handler rejects this call, with no room check.
        /// </summary>
        private void OnCallCancelled(WmVideoControlPushNotificationHandler arg, WmVideoControlPushNotificationEvent data)
        {
            UpdateState(VideoCallState.Rejected);
        }

        /// <summary>
        /// Works like AcceptCall but sends a reject request; it is queued on the thread pool when
        /// an outgoing call ends before connecting.
        /// </summary>
        private async Task DoRejectCall()
        {
            try
            {
                var u = Resolver.Resolve<global::App.Core.Security.UserManager>().GetUser(this.UserName);

                if (u != null)
                {
                    var model = new BackgroundUserModel(u);
                    var req = new RejectCallRequest(this.RoomId);
                    await model.Execute(req, false).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
