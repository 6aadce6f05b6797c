// Stands in for the WebRTC library for Android (org.webrtc, through its Java binding): the types and
// members 010_WebRtcUtils and 009_OrgWebrtc call. 009 is that binding's own part (its callback
// interfaces, ISdpObserver among them), so this builds with the app, beside it (TelleTix.csproj).
// A device with no camera and no media engine: no frames come and none are drawn; descriptions and
// candidates are kept as the app sets them and the observer hears of each set. An offer or answer
// holds the media lines its constraints ask for and no transport; a connection holding both
// descriptions reports itself connected, and closed once closed.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Org.Webrtc
{
	public class SessionDescription : Java.Lang.Object
	{
		public SessionDescription(SessionDescriptionType type, string description)
		{
			SdpType = type;
			Description = description;
		}

		public SessionDescriptionType SdpType { get; }
		public string Description { get; }

		public sealed class SessionDescriptionType : Java.Lang.Object
		{
			public static readonly SessionDescriptionType Offer = new SessionDescriptionType("offer");
			public static readonly SessionDescriptionType Pranswer = new SessionDescriptionType("pranswer");
			public static readonly SessionDescriptionType Answer = new SessionDescriptionType("answer");

			readonly string _form;
			SessionDescriptionType(string form) { _form = form; }

			/// <summary>The name the signalling messages carry: offer, pranswer, answer.</summary>
			public string CanonicalForm() => _form;
			public override string ToString() => _form.ToUpperInvariant();
		}
	}

	public class IceCandidate : Java.Lang.Object
	{
		public IceCandidate(string sdpMid, int sdpMLineIndex, string sdp)
		{
			SdpMid = sdpMid;
			SdpMLineIndex = sdpMLineIndex;
			Sdp = sdp;
		}

		public string SdpMid { get; }
		public int SdpMLineIndex { get; }
		public string Sdp { get; }
	}

	/// <summary>
	/// A connection to one peer: it keeps the descriptions and the peer's candidates. With no media
	/// engine it gathers no candidates of its own; once it holds both descriptions it counts as
	/// connected (nothing flows), and its observer hears of that and of its close.
	/// </summary>
	public class PeerConnection : Java.Lang.Object
	{
		readonly List<IceCandidate> _remoteCandidates = new List<IceCandidate>();
		readonly IObserver _observer;
		IceConnectionState _state = IceConnectionState.New;

		internal PeerConnection(IObserver observer) { _observer = observer; }

		public SessionDescription LocalDescription { get; private set; }
		public SessionDescription RemoteDescription { get; private set; }

		public IceConnectionState InvokeIceConnectionState() => _state;

		public void CreateOffer(ISdpObserver observer, MediaConstraints constraints) =>
			observer.OnCreateSuccess(new SessionDescription(SessionDescription.SessionDescriptionType.Offer, Sdp(
				new[] { "audio", "video" }.Where(m => constraints.Mandatory.Any(c => c.Key.Equals("OfferToReceive" + m, System.StringComparison.OrdinalIgnoreCase) && c.Value == "true")))));

		/// <summary>An answer takes the media lines of the offer it answers.</summary>
		public void CreateAnswer(ISdpObserver observer, MediaConstraints constraints)
		{
			if (RemoteDescription?.SdpType != SessionDescription.SessionDescriptionType.Offer)
				observer.OnCreateFailure("CreateAnswer: Called in wrong state");
			else
				observer.OnCreateSuccess(new SessionDescription(SessionDescription.SessionDescriptionType.Answer, Sdp(
					RemoteDescription.Description.Split("\r\n").Where(l => l.StartsWith("m=")).Select(l => l.Substring(2).Split(' ')[0]))));
		}

		static string Sdp(IEnumerable<string> media) => "v=0\r\no=- " + System.Environment.TickCount + " 2 IN IP4 127.0.0.1\r\ns=-\r\nt=0 0\r\n"
			+ string.Concat(media.Select(m => m == "audio" ? "m=audio 9 UDP/TLS/RTP/SAVPF 111\r\na=rtpmap:111 opus/48000/2\r\n" : "m=video 9 UDP/TLS/RTP/SAVPF 96\r\na=rtpmap:96 VP8/90000\r\n"));

		public void SetLocalDescription(ISdpObserver observer, SessionDescription sdp)
		{
			LocalDescription = sdp;
			observer.OnSetSuccess();
			Connect();
		}

		public void SetRemoteDescription(ISdpObserver observer, SessionDescription sdp)
		{
			RemoteDescription = sdp;
			observer.OnSetSuccess();
			Connect();
		}

		void Connect()
		{
			if (_state == IceConnectionState.New && LocalDescription != null && RemoteDescription != null)
				_observer.OnIceConnectionChange(_state = IceConnectionState.Connected);
		}

		/// <summary>The tracks sent to the peer (none carries media here).</summary>
		public List<AudioTrack> Tracks { get; } = new List<AudioTrack>();

		public RtpSender AddTrack(AudioTrack track, IList<string> streamIds)
		{
			Tracks.Add(track);
			return new RtpSender();
		}

		public bool AddIceCandidate(IceCandidate candidate)
		{
			_remoteCandidates.Add(candidate);
			return true;
		}

		public void Close()
		{
			if (_state != IceConnectionState.Closed)
				_observer.OnIceConnectionChange(_state = IceConnectionState.Closed);
		}

		public interface IObserver
		{
			void OnIceConnectionChange(IceConnectionState newState);
		}

		public class RTCConfiguration : Java.Lang.Object
		{
			public RTCConfiguration(IList<IceServer> iceServers) { IceServers = iceServers; }
			public IList<IceServer> IceServers { get; }
		}

		public enum IceConnectionState { New, Connected, Failed, Disconnected, Closed }

		public class IceServer : Java.Lang.Object
		{
			public IceServer(string uri, string username, string password)
			{
				Uri = uri;
				Username = username;
				Password = password;
			}

			public string Uri { get; }
			public string Username { get; }
			public string Password { get; }
		}
	}

	public class PeerConnectionFactory : Java.Lang.Object
	{
		PeerConnectionFactory() { }

		public static Builder InvokeBuilder() => new Builder();

		public PeerConnection CreatePeerConnection(PeerConnection.RTCConfiguration rtcConfig, PeerConnection.IObserver observer) => new PeerConnection(observer);

		public AudioSource CreateAudioSource(MediaConstraints constraints) => new AudioSource();

		public AudioTrack CreateAudioTrack(string id, AudioSource source) => new AudioTrack();

		public class Builder : Java.Lang.Object
		{
			public PeerConnectionFactory CreatePeerConnectionFactory() => new PeerConnectionFactory();
		}
	}

	public class MediaConstraints : Java.Lang.Object
	{
		public IList<KeyValuePair> Mandatory { get; } = new List<KeyValuePair>();

		public class KeyValuePair : Java.Lang.Object
		{
			public KeyValuePair(string key, string value) { Key = key; Value = value; }
			public string Key { get; }
			public string Value { get; }
		}
	}

	public interface IVideoSink
	{
		void OnFrame(VideoFrame frame);
	}

	public class VideoFrame : Java.Lang.Object { }
	public class VideoTrack : Java.Lang.Object { }
	public class AudioSource : Java.Lang.Object { }

	/// <summary>A local audio track: no microphone feeds it; it keeps whether it is enabled.</summary>
	public class AudioTrack : Java.Lang.Object
	{
		bool _enabled = true;
		public bool Enabled() => _enabled;
		public bool SetEnabled(bool enable) { _enabled = enable; return true; }
	}

	public class RtpSender : Java.Lang.Object { }
	public class StatsReport : Java.Lang.Object { }
	public class RTCStatsReport : Java.Lang.Object { }
	public class SurfaceTextureHelper : Java.Lang.Object { }
	public interface ICapturerObserver { }
	public interface IEglBase { }

	public static class RendererCommon
	{
		public enum ScalingType { ScaleAspectFit, ScaleAspectFill }
	}

	/// <summary>
	/// The view a video track is drawn in. No display surface here: it keeps how it would draw
	/// (mirrored, scaled) and drops the frames it is given.
	/// </summary>
	public class SurfaceViewRenderer : Android.Views.View, IVideoSink
	{
		public SurfaceViewRenderer(Context context) : base(context) { }

		public IEglBase EglBase { get; private set; }
		public bool Mirror { get; private set; }
		public RendererCommon.ScalingType ScalingType { get; private set; }

		public void Init(IEglBase eglBase) => EglBase = eglBase;
		public void Release() => EglBase = null;
		public void SetMirror(bool mirror) => Mirror = mirror;
		public void SetScalingType(RendererCommon.ScalingType scalingType) => ScalingType = scalingType;
		public void OnFrame(VideoFrame frame) { }
	}
}
