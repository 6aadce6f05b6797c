/*
 * Cross-platform view that describes a video call. Bindable properties carry the room, user name,
 * mic, video, speaker, scaling and running state in, and commands carry connection, disconnection
 * and error events out. The On... methods form the outbound path: each runs its bound command and
 * does nothing when none is bound. Camera switching runs the other way, with SwitchCamera raising
 * the OnCameraSwitch delegate for whoever subscribed to it.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class WebRtcVideoCall : View
    {
        /// <summary>
        /// Room id and user name default to empty strings rather than null.
        /// </summary>
        public static readonly BindableProperty RoomIdProperty = BindableProperty.Create(nameof(RoomId), typeof(string), typeof(WebRtcVideoCall),
            string.Empty);
        public static readonly BindableProperty UserNameProperty = BindableProperty.Create(nameof(UserName), typeof(string), typeof(WebRtcVideoCall),
            string.Empty);
        /// <summary>
        /// The three command properties have no default, so they stay null until bound, which is
        /// why every call site uses ?.
        /// </summary>
        public static readonly BindableProperty ConnectedCommandProperty = BindableProperty.Create(nameof(ConnectedCommand), typeof(ICommand), typeof(WebRtcVideoCall));
        public static readonly BindableProperty DisconnectedCommandProperty = BindableProperty.Create(nameof(DisconnectedCommand), typeof(ICommand), typeof(WebRtcVideoCall));
        public static readonly BindableProperty CallErrorCommandProperty = BindableProperty.Create(nameof(CallErrorCommand), typeof(ICommand), typeof(WebRtcVideoCall));
        /// <summary>
        /// All flags default to false, so a new view starts with mic, video and speakerphone off,
        /// video allowed and no call running.
        /// </summary>
        public static readonly BindableProperty MicEnabledProperty = BindableProperty.Create(nameof(MicEnabled), typeof(bool), typeof(WebRtcVideoCall), false);
        public static readonly BindableProperty VideoEnabledProperty = BindableProperty.Create(nameof(VideoEnabled), typeof(bool), typeof(WebRtcVideoCall), false);
        public static readonly BindableProperty VideoDisallowedProperty = BindableProperty.Create(nameof(VideoDisallowed), typeof(bool), typeof(WebRtcVideoCall), false);
        public static readonly BindableProperty SpeakerPhoneEnabledProperty = BindableProperty.Create(nameof(SpeakerPhoneEnabled), typeof(bool), typeof(WebRtcVideoCall), false);
        public static readonly BindableProperty IsCallRunningProperty = BindableProperty.Create(nameof(IsCallRunning), typeof(bool), typeof(WebRtcVideoCall), false);
        public static readonly BindableProperty ScalingTypeProperty = BindableProperty.Create(
            nameof(ScalingType), typeof(ViewModels.ScalingTypes), typeof(WebRtcVideoCall), ViewModels.ScalingTypes.Fit);
        /// <summary>
        /// These wrappers only read and write the bindable store, so bindings and direct sets go
        /// through the same values.
        /// </summary>
        public string RoomId { get => (string)GetValue(RoomIdProperty); set => SetValue(RoomIdProperty, value); }
        public string UserName { get => (string)GetValue(UserNameProperty); set => SetValue(UserNameProperty, value); }
        public ICommand ConnectedCommand { get => (ICommand)GetValue(ConnectedCommandProperty); set => SetValue(ConnectedCommandProperty, value); }
        public ICommand DisconnectedCommand { get => (ICommand)GetValue(DisconnectedCommandProperty); set => SetValue(DisconnectedCommandProperty, value); }
        public ICommand CallErrorCommand { get => (ICommand)GetValue(CallErrorCommandProperty); set => SetValue(CallErrorCommandProperty, value); }
        public bool MicEnabled { get => (bool)GetValue(MicEnabledProperty); set => SetValue(MicEnabledProperty, value); }
        public bool VideoEnabled { get => (bool)GetValue(VideoEnabledProperty); set => SetValue(VideoEnabledProperty, value); }
        public bool VideoDisallowed { get => (bool)GetValue(VideoDisallowedProperty); set => SetValue(VideoDisallowedProperty, value); }
        public bool SpeakerPhoneEnabled { get => (bool)GetValue(SpeakerPhoneEnabledProperty); set => SetValue(SpeakerPhoneEnabledProperty, value); }
        public bool IsCallRunning { get => (bool)GetValue(IsCallRunningProperty); set => SetValue(IsCallRunningProperty, value); }
        public ViewModels.ScalingTypes ScalingType { get => (ViewModels.ScalingTypes)GetValue(ScalingTypeProperty); set => SetValue(ScalingTypeProperty, value); }

        public void OnCallConnected()
        {
            ConnectedCommand?.Execute(null);
        }

        public void OnCallDisconnected()
        {
            DisconnectedCommand?.Execute(null);
        }

        /// <summary>
        /// The error text becomes the command parameter, so the bound command receives the message
        /// as its argument.
        /// </summary>
        public void OnError(string error)
        {
            CallErrorCommand?.Execute(error);
        }

        /// <summary>
        /// This is a public delegate field, not an event, so outside code can assign or replace it,
        /// and += adds handlers.
        /// </summary>
        public System.EventHandler<System.EventArgs> OnCameraSwitch;
        public void SwitchCamera()
        {
            // Handlers are called with null event args and so must not read e.
            OnCameraSwitch?.Invoke(this, null);
        }
    }
}
