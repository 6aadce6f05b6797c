using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Util;
using Java.Util.Concurrent;
using Org.Webrtc;

namespace TelleTix.WebRtc
{
	/// <summary>
	/// The peer connections of a call, one per peer (offered, answered, closed), and what their SDP
	/// observers read and call back. With video on, the camera's track goes to each peer and to the
	/// local view, and a peer's video track to the views its id is given. Work runs one step at a
	/// time on its executor; the first error is reported once and stops the rest.
	/// </summary>
	public class PeerConnectionClient
	{
		private const string TAG = nameof(PeerConnectionClient);

		public readonly IExecutorService executor = Executors.NewSingleThreadExecutor();
		public readonly PeerConnectionEvents events;
		public readonly bool videoCallEnabled;
		public readonly bool preferIsac;
		public readonly string preferredVideoCodec;
		public readonly IVideoRenderers videoRenderers;
		public readonly IVideoCapturer videoCapturer;
		public bool isError;

		/// <summary>The connection to each peer of the room, by its EasyRTC id.</summary>
		public readonly Dictionary<string, PeerConnectionEntry> peers = new Dictionary<string, PeerConnectionEntry>();

		private readonly PeerConnectionFactory factory = PeerConnectionFactory.InvokeBuilder().CreatePeerConnectionFactory();
		private readonly MediaConstraints sdpMediaConstraints = new MediaConstraints();
		private readonly AudioTrack localAudioTrack;
		private readonly VideoTrack localVideoTrack;

		/// <summary>
		/// With video on, the capturer starts (at 1280x720, 30 fps unless the parameters say) and
		/// its track, enabled as localVideoEnabled says, is shown in localRender.
		/// </summary>
		public PeerConnectionClient(PeerConnectionParameters parameters, PeerConnectionEvents events,
			Android.Content.Context appContext, IVideoCapturer videoCapturer, IVideoSink localRender, IVideoRenderers videoRenderers)
		{
			this.events = events;
			this.videoRenderers = videoRenderers;
			videoCallEnabled = parameters.videoCallEnabled;
			preferIsac = parameters.audioCodec == "ISAC";
			preferredVideoCodec = string.IsNullOrEmpty(parameters.videoCodec) ? "VP8" : parameters.videoCodec;
			sdpMediaConstraints.Mandatory.Add(new MediaConstraints.KeyValuePair("OfferToReceiveAudio", "true"));
			sdpMediaConstraints.Mandatory.Add(new MediaConstraints.KeyValuePair("OfferToReceiveVideo", videoCallEnabled ? "true" : "false"));
			localAudioTrack = factory.CreateAudioTrack("ARDAMSa0", factory.CreateAudioSource(new MediaConstraints()));
			localAudioTrack.SetEnabled(parameters.localAudioEnabled);
			if (videoCallEnabled && videoCapturer != null)
			{
				this.videoCapturer = videoCapturer;
				var videoSource = factory.CreateVideoSource(videoCapturer.IsScreencast);
				videoCapturer.Initialize(SurfaceTextureHelper.Create("CaptureThread", null), appContext, videoSource.CapturerObserver);
				var hd = parameters.videoWidth == 0 || parameters.videoHeight == 0;
				videoCapturer.StartCapture(hd ? 1280 : parameters.videoWidth, hd ? 720 : parameters.videoHeight, parameters.videoFps == 0 ? 30 : parameters.videoFps);
				localVideoTrack = factory.CreateVideoTrack("ARDAMSv0", videoSource);
				localVideoTrack.SetEnabled(parameters.localVideoEnabled);
				localVideoTrack.AddSink(localRender);
			}
		}

		/// <summary>Turns the microphone's track, sent to every peer, on or off.</summary>
		public void setAudioEnabled(bool enable) =>
			executor.Execute(new Java.Lang.Runnable(() => localAudioTrack.SetEnabled(enable)));

		/// <summary>Turns the camera's track, sent to every peer, on or off.</summary>
		public void setVideoEnabled(bool enable) =>
			executor.Execute(new Java.Lang.Runnable(() => localVideoTrack?.SetEnabled(enable)));

		/// <summary>Turns the capture to the device's other camera; the handler hears which it is.</summary>
		public void switchCamera(ICameraVideoCapturerCameraSwitchHandler handler) =>
			executor.Execute(new Java.Lang.Runnable(() =>
			{
				if (videoCapturer is ICameraVideoCapturer camera && !isError)
					camera.SwitchCamera(handler);
			}));

		/// <summary>
		/// The connection to a peer in the room (the one there, or a new one), made once; its
		/// candidates wait until both descriptions are set.
		/// </summary>
		public PeerConnectionEntry createPeerConnection(SignalingParameters signalingParameters, string otherEasyRtcId, bool isInitiator)
		{
			lock (peers)
			{
				if (peers.TryGetValue(otherEasyRtcId, out var known))
					return known;
				var entry = new PeerConnectionEntry
				{
					easyRtcId = otherEasyRtcId,
					isInitiator = isInitiator,
					signalingParameters = signalingParameters,
					queuedRemoteCandidates = new List<IceCandidate>(),
				};
				entry.sdpObserver = new SDPObserver(entry, this);
				entry.pcObserver = new PCObserver(entry, this);
				entry.peerConnection = factory.CreatePeerConnection(
					new PeerConnection.RTCConfiguration(signalingParameters.iceServers ?? new List<PeerConnection.IceServer>()), entry.pcObserver);
				entry.peerConnection.AddTrack(localAudioTrack, new List<string> { "ARDAMS" });
				if (localVideoTrack != null)
					entry.localVideoSender = entry.peerConnection.AddTrack(localVideoTrack, new List<string> { "ARDAMS" });
				return peers[otherEasyRtcId] = entry;
			}
		}

		public PeerConnectionEntry getPeer(string otherEasyRtcId)
		{
			lock (peers)
				return otherEasyRtcId != null && peers.TryGetValue(otherEasyRtcId, out var entry) ? entry : null;
		}

		public void createOffer(PeerConnectionEntry entry) =>
			executor.Execute(new Java.Lang.Runnable(() => entry.peerConnection?.CreateOffer(entry.sdpObserver, sdpMediaConstraints)));

		public void createAnswer(PeerConnectionEntry entry) =>
			executor.Execute(new Java.Lang.Runnable(() => entry.peerConnection?.CreateAnswer(entry.sdpObserver, sdpMediaConstraints)));

		public void setRemoteDescription(PeerConnectionEntry entry, SessionDescription sdp) =>
			executor.Execute(new Java.Lang.Runnable(() => entry.peerConnection?.SetRemoteDescription(entry.sdpObserver, sdp)));

		public void addRemoteIceCandidate(PeerConnectionEntry entry, IceCandidate candidate) =>
			executor.Execute(new Java.Lang.Runnable(() =>
			{
				if (entry.queuedRemoteCandidates != null)
					entry.queuedRemoteCandidates.Add(candidate);
				else
					entry.peerConnection?.AddIceCandidate(candidate);
			}));

		/// <summary>
		/// Closes the connection to one peer; its video leaves its views, and its observer then
		/// reports it closed.
		/// </summary>
		public void closePeer(PeerConnectionEntry entry)
		{
			lock (peers)
				peers.Remove(entry.easyRtcId);
			executor.Execute(new Java.Lang.Runnable(() =>
			{
				if (entry.disposed)
					return;
				entry.disposed = true;
				entry.sdpObserver.disabled = true;
				foreach (var sink in videoRenderers?.removeVideoRenderers(entry.easyRtcId) ?? new List<IVideoSink>())
					entry.remoteVideoTrack?.RemoveSink(sink);
				entry.peerConnection?.Close();
			}));
		}

		/// <summary>Closes the connections to every peer, and stops the camera.</summary>
		public void close()
		{
			List<PeerConnectionEntry> all;
			lock (peers)
				all = peers.Values.ToList();
			foreach (var entry in all)
				closePeer(entry);
			executor.Execute(new Java.Lang.Runnable(() => videoCapturer?.StopCapture()));
		}

		/// <summary>
		/// Hands the peer's candidates that came before both descriptions were set to its connection.
		/// </summary>
		public void drainCandidates(PeerConnectionEntry entry)
		{
			if (entry.queuedRemoteCandidates == null)
			{
				return;
			}
			foreach (var candidate in entry.queuedRemoteCandidates)
			{
				entry.peerConnection?.AddIceCandidate(candidate);
			}
			entry.queuedRemoteCandidates = null;
		}

		public void reportError(string errorMessage)
		{
			Log.Error(TAG, "Peerconnection error: " + errorMessage);
			executor.Execute(new Java.Lang.Runnable(() =>
			{
				if (!isError)
				{
					isError = true;
					events.onPeerConnectionError(errorMessage);
				}
			}));
		}

		/// <summary>
		/// Puts the codec's payload types first on the audio or video m= line, so the other side
		/// picks it; the description is unchanged when it has no such line or codec.
		/// </summary>
		public static string preferCodec(string sdpDescription, string codec, bool isAudio)
		{
			var lines = sdpDescription.Split(new[] { "\r\n" }, StringSplitOptions.None);
			var mLine = Array.FindIndex(lines, l => l.StartsWith(isAudio ? "m=audio " : "m=video "));
			var rtpmap = new Regex("^a=rtpmap:(\\d+) " + Regex.Escape(codec) + "/", RegexOptions.IgnoreCase);
			var types = lines.Select(l => rtpmap.Match(l)).Where(m => m.Success).Select(m => m.Groups[1].Value).ToList();
			if (mLine < 0 || types.Count == 0)
			{
				return sdpDescription;
			}
			// m=<media> <port> <proto> <payload types...>
			var parts = lines[mLine].Split(' ');
			lines[mLine] = string.Join(" ", parts.Take(3).Concat(types).Concat(parts.Skip(3).Where(p => !types.Contains(p))));
			return string.Join("\r\n", lines);
		}
	}

	/// <summary>
	/// Watches one peer's connection (ICE, streams) for its entry: the peer's video track goes to
	/// the views given for its id.
	/// </summary>
	public class PCObserver : Java.Lang.Object, PeerConnection.IObserver
	{
		private readonly PeerConnectionEntry entry;
		private readonly PeerConnectionClient client;

		public PCObserver(PeerConnectionEntry entry, PeerConnectionClient client)
		{
			this.entry = entry;
			this.client = client;
		}

		public void OnAddStream(MediaStream stream)
		{
			client.executor.Execute(new Java.Lang.Runnable(() =>
			{
				if (entry.disposed || client.isError)
					return;
				if (stream.AudioTracks.Count == 1)
					entry.remoteAudioTrack = stream.AudioTracks[0];
				if (stream.VideoTracks.Count == 1)
				{
					entry.remoteVideoTrack = stream.VideoTracks[0];
					foreach (var sink in client.videoRenderers?.getVideoRenderers(entry.easyRtcId) ?? new List<IVideoSink>())
						entry.remoteVideoTrack.AddSink(sink);
				}
				client.events.onStreamsConnect(entry.easyRtcId, stream.VideoTracks.Count, stream.AudioTracks.Count);
			}));
		}

		public void OnIceConnectionChange(PeerConnection.IceConnectionState newState)
		{
			client.executor.Execute(new Java.Lang.Runnable(() =>
			{
				switch (newState)
				{
					case PeerConnection.IceConnectionState.Connected:
						client.events.onIceConnected(entry.easyRtcId);
						break;
					case PeerConnection.IceConnectionState.Disconnected:
						client.events.onIceDisconnected(entry.easyRtcId);
						break;
					case PeerConnection.IceConnectionState.Failed:
						client.events.onIceConnectedFailed(entry.easyRtcId);
						break;
					case PeerConnection.IceConnectionState.Closed:
						client.events.onPeerConnectionClosed();
						break;
				}
			}));
		}
	}

	/// <summary>
	/// The data channel a call may open beside its media; the parameters hand it on.
	/// </summary>
	public class DataChannelParameters
	{
	}
}
