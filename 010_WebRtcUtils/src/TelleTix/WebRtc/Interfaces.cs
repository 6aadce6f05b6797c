using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Org.Webrtc;
using System.Collections.Generic;
using WebRtcUtils;
using TelleTix.WebRtc;

namespace TelleTix.WebRtc
{

    /// <summary>
    /// Mode of a call. Unknown is -1 so that it stays apart from the valid modes, which start at
    /// zero.
    /// </summary>
    public enum CallMode
    {
        Unknown = -1, Normal = 0, Streamer = 1, StreamClient = 2
    }
    
    /// <summary>
    /// Why a call ended. The values are set explicitly, so the numbers stay fixed if members are
    /// reordered or added.
    /// </summary>
    public enum DisconnectReason
    {
        HangUp = 0,
        Error = 1,
        ChannelClose= 2,
        Disconnected = 3,
        IceDisconnected=4,
        NewCallReplace = 5,
        CallRejected = 6,
        CommandLineTimeout = 7,
        /// <summary>
        /// Used when the other side never answered, or answered only after the local user had
        /// disconnected.
        /// </summary>
        CallRejectedAfterDisconnect = 8, // no response or response after the user disconnected
        OnDestroy = 9,
        OtherUserHangUp = 10
    }

    /// <summary>
    /// Callbacks raised by the signaling channel. Peers are keyed by their EasyRTC id throughout.
    /// </summary>
    public interface SignalingEvents
    {

        /// <summary>
        /// sendOffer tells the receiver whether this side should create and send the SDP offer to
        /// otherEasyRtcId.
        /// </summary>
        void onConnectedToRoom(
            SignalingParameters param, string otherEasyRtcId, string userName, bool sendOffer);

        void onUserClearedMayCall(SignalingParameters signalingParameters, string otherEasyRtcId, string userName);

        void onConnectSelf(string easyRtcId, string userName);

        void setRtcData(string easyRtcId, string userName);

        void onTextMessage(string easyRtcId, string message);

        /**
         * Callback fired once remote SDP is received. Will be called regardless of initiator.
         */
        void onRemoteDescription(SessionDescription sdp, string otherEasyRtcId, bool isInitiator);

        /// <summary>
        /// Returns the local SDP that was already produced for the given peer, so it can be sent
        /// again.
        /// </summary>
        SessionDescription getLocalDescription(string otherEasyRtcId);

        void onRemoteIceCandidate(IceCandidate candidate, string otherEasyRtcId);

        /**
         * Callback fired once channel is closed.
         */
        void onChannelClose();

        /// <summary>
        /// Renaming lets a peer that comes back with a new EasyRTC id keep its existing call state.
        /// </summary>
        void sendRenameUser(string oldEasyRtcId);

        void onRenameUser(string oldEasyRtcId, string newEasyRtcId);

        void onRemoveUser(string easyRtcId);

        /**
         * Callback fired once user is exiting
         */
        void onUserExiting(string easyRtcId);

        /// <summary>
        /// Socket.IO transport events. These are separate from onChannelClose and onChannelError.
        /// </summary>
        void onSocketIODisconnect(string reason);
        void onSocketIOConnect();

        /**
         * Callback fired once channel error happened.
         */
        void onChannelError(string description);

        void onStartRecord();
        void onStopRecord();

        void onVideoStateChange(string otherEasyRtcId, bool isOn);

        /// <summary>
        /// Raised when a peer replies to an are_you_alive message.
        /// </summary>
        void onAmAlive(string otherEasyRtcId);

    }

    /// <summary>
    /// Client side of EasyRTC signaling. Every per-peer message needs the target's EasyRTC id.
    /// </summary>
    public interface IAppRTCClient
    {

        /**
         * Asynchronously connect to an RTC room URL using supplied connection
         * parameters.
         */
        void connectToRoom(RoomConnectionParameters connectionParameters, WebRtcUtils.IORTCClient.ConnectionState initRoomState);

        /**
         * Return your own unique Easyrtc id from the ROOM_MSG_HELLO handler. Needed to negotiate appropriate offers/answers.
         */
        string getOwnEasyRtcId();

        /**
         * Send a are_you_alive message.
         */
        void sendAreYouAlive(string otherEasyRTCID);

        /**
         * Send offer SDP to the other participant.
         */
        void sendOfferSdp(SessionDescription sdp, string otherEasyRtcId);

        /**
         * Send answer SDP to the other participant.
         */
        void sendAnswerSdp(SessionDescription sdp, string otherEasyRtcId);

        /**
         * Send Ice candidate to the other participant.
         */
        void sendLocalIceCandidate(IceCandidate candidate, string otherEasyRtcId);


        /**
         * Send message to inform the other participant that the video was disabled/enabled
         */
        bool sendVideoChangeMessage(bool videoOff, string otherEasyRtcId);

        /**
         * Send message to all users in the room that my video was disabled/enabled
         */
        bool sendVideoChangeMessage(bool videoOn);

        /// <summary>
        /// The bool results report whether the message could be handed to the channel.
        /// </summary>
        bool sendUserExitingMessage(string otherEasyRtcId);

        bool renameUserMessage(string oldEasyRtcId, string targetEasyRtcId);

        bool sendMessage(string otherEasyRtcId, string msg);

        bool sendBroadCast();

        /**
         * @return true if signaling channel connected
         */
        bool isConnected();

        bool isConnecting();

        bool isConnectedOrConnecting();

        /// <summary>
        /// Leaves the room. Once this has run, isConnected and isConnecting are expected to report
        /// false.
        /// </summary>
        void disconnectFromRoom();

    }

    /// <summary>
    /// Maps an EasyRTC id to the video sinks that frames for that peer are sent to.
    /// </summary>
    public interface IVideoRenderers
    {
        List<IVideoSink> getVideoRenderers(string easyRtcId);
        /// <summary>
        /// Returns the removed list, so the caller can still detach those sinks.
        /// </summary>
        List<IVideoSink> removeVideoRenderers(string easyRtcId);
    }

    /// <summary>
    /// Places the local and remote SurfaceViewRenderers inside percent-positioned layouts.
    /// </summary>
    public interface ISurfaceRenderer : IVideoRenderers
    {
        void init(
            PercentFrameLayout localPfl, PercentFrameLayout remotePfl,
            SurfaceViewRenderer local, SurfaceViewRenderer remote, RendererCommon.ScalingType scalingType);
        void setEglBase(IEglBase eglBase);
        void initLocalRender(SurfaceViewRenderer localRender);
        void showLocalRender(bool connected, bool requestLayout);
        /// <summary>
        /// otherRtcId may be null.
        /// </summary>
        bool initRemoteRender(string otherRtcId, bool requestLayout);
        void removeRemoteRender(string otherRtcId);
        void hideLocalRenderLayout();
        void closeRenderer(SurfaceViewRenderer renderer);
        void closeRenders();
        void onSelfConnected();
        void remoteRendersSetMirror(bool mirror);
        void remoteRendersSetScalingType(RendererCommon.ScalingType scalingType);


        SurfaceViewRenderer getLocalRenderer();

        void onStreamsConnect(string otherRtcId, bool videoOn);

        /**
         * Change remote video visibility
         */
        void onSwitchVideo(string otherRtcId, bool videoOn);

        /// <summary>
        /// When this is false, one shared remote view serves every peer.
        /// </summary>
        bool multiWindowSupported();
        void setContactData(string otherRtcId, Java.Lang.Object contactData);
        void setOwnContactData(Java.Lang.Object contactData);

        void onRenameUser(string oldEasyRtcId, string newEasyRtcId);
    }

    /// <summary>
    /// Steps used while restoring a peer connection after an ICE problem.
    /// </summary>
    public enum IceRestoreState
    {
        New = 0,
        WaitingAlive = 1,
        Unknown = 2,
        SendFirstOffer = 3,
        SendOffer = 4
    }

    /// <summary>
    /// Callbacks from the peer connection layer, each tagged with the peer's EasyRTC id where one
    /// applies.
    /// </summary>
    public interface PeerConnectionEvents
    {

        /**
         * Callback fired once local SDP is created and set.
         */
        void onLocalDescription(SessionDescription sdp, string otherEasyrtcID, bool isInitiator);

        /**
         * Callback fired once local Ice candidate is generated.
         */
        void onIceCandidate(IceCandidate candidate, string otherEasyrtcID);

        /**
         * Callback fired once local ICE candidates are removed.
         */
        void onIceCandidatesRemoved(IceCandidate[] candidates);

        /**
         * Callback fired once connection is established (IceConnectionState is
         * CONNECTED).
         */
        void onIceConnected(string otherEasyrtcID);

        /**
         * Callback fired once connection is closed (IceConnectionState is
         * DISCONNECTED).
         */
        void onIceDisconnected(string otherEasyrtcID);

        /**
         * Callback fired once connection with the peer failed (IceConnectionState is FAILED).
         */
        void onIceConnectedFailed(string otherEasyrtcID);

        /**
         * Callback fired once peer connection is closed.
         */
        void onPeerConnectionClosed();

        /**
         * Callback fired once peer connection statistics is ready.
         */
        void onPeerConnectionStatsReady(StatsReport[] reports);

        /**
     * Callback fired once peer connection error happened.
     */
        void onPeerConnectionError(string description);

        /// <summary>
        /// Reports how many video and audio streams arrived from the peer.
        /// </summary>
        void onStreamsConnect(string easyRtcId, int videoStreamCount, int audioStreamCount);


    }
}
