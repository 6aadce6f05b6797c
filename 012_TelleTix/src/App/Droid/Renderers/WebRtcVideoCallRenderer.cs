using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Media;
using Org.Webrtc;
using TelleTix.Controls;
using TelleTix.ViewModels;
using TelleTix.WebRtc;
using WebRtcUtils;
using App.Core.DevicePlatform;
using TelleTix.Core.Ioc;
using Xamarin.Forms.Platform.Android;
using Device = Xamarin.Forms.Device;


[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.WebRtcVideoCall), typeof(App.Droid.Renderers.WebRtcVideoCallRenderer))]

namespace App.Droid.Renderers
{
    /// <summary>
    /// The call view's Android side: while the call runs it joins the view's room as its user
    /// through the signalling client (IORTCClient), keeps a peer connection to each member
    /// (PeerConnectionClient) and shows the video in its layouts (SurfaceRenderer): the camera's
    /// in the local one, the peers' in the remote one. The view hears when a peer connects, when
    /// the last one has gone, and of errors; ending the call leaves the room.
    /// </summary>
    public class WebRtcVideoCallRenderer : ViewRenderer<WebRtcVideoCall, PercentFrameLayout>, SignalingEvents, PeerConnectionEvents, ICameraVideoCapturerCameraSwitchHandler
    {
        private readonly SurfaceRenderer surfaceRenderer = new SurfaceRenderer();
        private PeerConnectionClient peerConnectionClient;
        private IORTCClient rtcClient;
        private bool connected;

        public WebRtcVideoCallRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebRtcVideoCall> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
            {
                e.OldElement.OnCameraSwitch -= OnCameraSwitch;
                Hangup();
            }
            if (e.NewElement == null)
            {
                return;
            }
            if (Control == null)
            {
                var localLayout = new PercentFrameLayout(Context);
                var remoteLayout = new PercentFrameLayout(Context);
                var localRender = new SurfaceViewRenderer(Context);
                var remoteRender = new SurfaceViewRenderer(Context);
                localLayout.AddView(localRender);
                remoteLayout.AddView(remoteRender);
                SetNativeControl(remoteLayout);
                AddView(localLayout);
                surfaceRenderer.init(localLayout, remoteLayout, localRender, remoteRender, Scaling(e.NewElement.ScalingType));
                surfaceRenderer.initLocalRender(localRender);
            }
            e.NewElement.OnCameraSwitch += OnCameraSwitch;
            UpdateCall();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebRtcVideoCall.IsCallRunningProperty.PropertyName || e.PropertyName == WebRtcVideoCall.RoomIdProperty.PropertyName)
            {
                UpdateCall();
            }
            else if (e.PropertyName == WebRtcVideoCall.MicEnabledProperty.PropertyName)
            {
                peerConnectionClient?.setAudioEnabled(Element.MicEnabled);
            }
            else if (e.PropertyName == WebRtcVideoCall.SpeakerPhoneEnabledProperty.PropertyName)
            {
                UpdateSpeakerPhone();
            }
            else if (e.PropertyName == WebRtcVideoCall.ScalingTypeProperty.PropertyName)
            {
                surfaceRenderer.remoteRendersSetScalingType(Scaling(Element.ScalingType));
            }
            else if (e.PropertyName == WebRtcVideoCall.VideoEnabledProperty.PropertyName && rtcClient != null)
            {
                peerConnectionClient.setVideoEnabled(Element.VideoEnabled);
                foreach (var otherEasyRtcId in peerConnectionClient.peers.Keys.ToList())
                {
                    rtcClient.sendVideoChangeMessage(!Element.VideoEnabled, otherEasyRtcId);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Hangup();
                surfaceRenderer.closeRenders();
            }
            base.Dispose(disposing);
        }

        private static RendererCommon.ScalingType Scaling(ScalingTypes scalingType) =>
            scalingType == ScalingTypes.Fill ? RendererCommon.ScalingType.ScaleAspectFill : RendererCommon.ScalingType.ScaleAspectFit;

        private void UpdateSpeakerPhone()
        {
            if (Context.GetSystemService(Context.AudioService) is AudioManager audio)
            {
                audio.SpeakerphoneOn = Element.SpeakerPhoneEnabled;
            }
        }

        /// <summary>Joins the room once the call runs, and leaves it when the call ends.</summary>
        private void UpdateCall()
        {
            if (Element.IsCallRunning && !string.IsNullOrEmpty(Element.RoomId) && rtcClient == null)
            {
                // The remote view takes the peers' video from the start.
                surfaceRenderer.initRemoteRender(null, false);
                peerConnectionClient = new PeerConnectionClient(new PeerConnectionParameters(
                    !Element.VideoDisallowed, Element.VideoEnabled, Element.MicEnabled, false, false, 0, 0, 0, 0, "VP8", true, false,
                    0, "OPUS", false, false, false, false, false, false, false), this,
                    Context, Element.VideoDisallowed ? null : CreateCameraCapturer(), surfaceRenderer.getLocalRenderer(), surfaceRenderer);
                rtcClient = new IORTCClient(this, CallMode.Normal, Resolver.Resolve<IDevicePlatform>().GetVersion());
                rtcClient.connectToRoom(new RoomConnectionParameters(null, Element.RoomId, false, Element.UserName), IORTCClient.ConnectionState.NEW);
                UpdateSpeakerPhone();
            }
            else if (!Element.IsCallRunning)
            {
                Hangup();
            }
        }

        private void Hangup()
        {
            var client = rtcClient;
            if (client == null)
            {
                return;
            }
            rtcClient = null;
            connected = false;
            foreach (var otherEasyRtcId in peerConnectionClient.peers.Keys.ToList())
            {
                client.sendUserExitingMessage(otherEasyRtcId);
            }
            peerConnectionClient.close();
            client.disconnectFromRoom();
        }

        /// <summary>The device's front camera, else its first; none when it has no camera.</summary>
        private IVideoCapturer CreateCameraCapturer()
        {
            var enumerator = new Camera2Enumerator(Context);
            var names = enumerator.GetDeviceNames();
            return names.Where(enumerator.IsFrontFacing).Concat(names)
                .Select(name => enumerator.CreateCapturer(name, null)).FirstOrDefault(capturer => capturer != null);
        }

        /// <summary>The capture turns to the other camera.</summary>
        private void OnCameraSwitch(object sender, System.EventArgs e) => peerConnectionClient?.switchCamera(this);

        /// <summary>The local preview is mirrored for the front camera only.</summary>
        public void OnCameraSwitchDone(bool isFrontCamera) => OnUi(_ => surfaceRenderer.getLocalRenderer()?.SetMirror(isFrontCamera));

        /// <summary>The camera stays as it was.</summary>
        public void OnCameraSwitchError(string errorDescription)
        {
        }

        private void OnUi(System.Action<WebRtcVideoCall> action)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Element != null)
                {
                    action(Element);
                }
            });
        }

        // Signalling events

        public void onConnectedToRoom(SignalingParameters param, string otherEasyRtcId, string userName, bool sendOffer)
        {
            var entry = peerConnectionClient.createPeerConnection(param, otherEasyRtcId, sendOffer);
            if (sendOffer)
            {
                peerConnectionClient.createOffer(entry);
            }
        }

        public void onUserClearedMayCall(SignalingParameters signalingParameters, string otherEasyRtcId, string userName)
        {
        }

        public void onConnectSelf(string easyRtcId, string userName)
        {
            OnUi(_ => surfaceRenderer.onSelfConnected());
        }

        public void setRtcData(string easyRtcId, string userName)
        {
        }

        public void onTextMessage(string easyRtcId, string message)
        {
        }

        /// <summary>
        /// An offer is answered (from a member whose coming may not have been heard of yet); an
        /// answer completes our offer.
        /// </summary>
        public void onRemoteDescription(SessionDescription sdp, string otherEasyRtcId, bool isInitiator)
        {
            var client = rtcClient;
            var entry = isInitiator || client == null ? peerConnectionClient.getPeer(otherEasyRtcId)
                : peerConnectionClient.createPeerConnection(new SignalingParameters(null, false, client.getOwnEasyRtcId(), null, null, null, null), otherEasyRtcId, false);
            if (entry == null)
            {
                return;
            }
            peerConnectionClient.setRemoteDescription(entry, sdp);
            if (!isInitiator)
            {
                peerConnectionClient.createAnswer(entry);
            }
        }

        public SessionDescription getLocalDescription(string otherEasyRtcId) =>
            peerConnectionClient.getPeer(otherEasyRtcId)?.peerConnection?.LocalDescription;

        public void onRemoteIceCandidate(IceCandidate candidate, string otherEasyRtcId)
        {
            var entry = peerConnectionClient.getPeer(otherEasyRtcId);
            if (entry != null)
            {
                peerConnectionClient.addRemoteIceCandidate(entry, candidate);
            }
        }

        public void onChannelClose()
        {
        }

        public void sendRenameUser(string oldEasyRtcId)
        {
        }

        public void onRenameUser(string oldEasyRtcId, string newEasyRtcId)
        {
        }

        /// <summary>A member who left the room: the connection to it closes.</summary>
        public void onRemoveUser(string easyRtcId)
        {
            var entry = peerConnectionClient.getPeer(easyRtcId);
            if (entry != null)
            {
                peerConnectionClient.closePeer(entry);
            }
        }

        public void onUserExiting(string easyRtcId) => onRemoveUser(easyRtcId);

        public void onSocketIODisconnect(string reason)
        {
        }

        public void onSocketIOConnect()
        {
        }

        public void onChannelError(string description) => OnUi(call => call.OnError(description));

        public void onStartRecord()
        {
        }

        public void onStopRecord()
        {
        }

        public void onVideoStateChange(string otherEasyRtcId, bool isOn) => OnUi(_ => surfaceRenderer.onSwitchVideo(otherEasyRtcId, isOn));

        public void onAmAlive(string otherEasyRtcId)
        {
        }

        // Peer connection events

        public void onLocalDescription(SessionDescription sdp, string otherEasyrtcID, bool isInitiator)
        {
            if (isInitiator)
            {
                rtcClient?.sendOfferSdp(sdp, otherEasyrtcID);
            }
            else
            {
                rtcClient?.sendAnswerSdp(sdp, otherEasyrtcID);
            }
        }

        public void onIceCandidate(IceCandidate candidate, string otherEasyrtcID) => rtcClient?.sendLocalIceCandidate(candidate, otherEasyrtcID);

        public void onIceCandidatesRemoved(IceCandidate[] candidates)
        {
        }

        /// <summary>The first peer connected: the call runs.</summary>
        public void onIceConnected(string otherEasyrtcID)
        {
            if (rtcClient == null || connected)
            {
                return;
            }
            connected = true;
            OnUi(call =>
            {
                surfaceRenderer.initRemoteRender(otherEasyrtcID, true);
                surfaceRenderer.showLocalRender(true, true);
                call.OnCallConnected();
            });
        }

        public void onIceDisconnected(string otherEasyrtcID)
        {
        }

        /// <summary>A peer's connection could not be made: the call reports its error.</summary>
        public void onIceConnectedFailed(string otherEasyrtcID) => OnUi(call => call.OnError("The connection to " + otherEasyrtcID + " failed"));

        /// <summary>The last peer's connection closed while the call ran: the call has ended.</summary>
        public void onPeerConnectionClosed()
        {
            if (rtcClient != null && connected && peerConnectionClient.peers.Count == 0)
            {
                connected = false;
                OnUi(call => call.OnCallDisconnected());
            }
        }

        public void onPeerConnectionStatsReady(StatsReport[] reports)
        {
        }

        public void onPeerConnectionError(string description) => OnUi(call => call.OnError(description));

        public void onStreamsConnect(string easyRtcId, int videoStreamCount, int audioStreamCount) =>
            OnUi(_ => surfaceRenderer.onStreamsConnect(easyRtcId, videoStreamCount > 0));
    }
}
