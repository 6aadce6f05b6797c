// Stands in for the WebRTC library for Android (org.webrtc, through its Java binding): the types and
// members 010_WebRtcUtils and 009_OrgWebrtc call. 009 is that binding's own part (its callback
// interfaces, ISdpObserver among them), so this builds with the app, beside it (TelleTix.csproj).
// A device with no media engine: its two cameras (back "0", front "1") deliver no frames and none
// are drawn; tracks keep their sinks and whether they are enabled. Descriptions and candidates are
// kept as the app sets them and the observer hears of each set. An offer or answer holds the media
// lines its constraints and tracks ask for (a track's line sends it) and no transport; a remote
// description whose lines send tracks hands the observer the peer's stream of such tracks (no
// media); a connection holding both descriptions reports itself connected, and closed once closed.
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
				new[] { "audio", "video" }.Where(m => Tracks.Any(t => t.Kind() == m) || constraints.Mandatory.Any(c => c.Key.Equals("OfferToReceive" + m, System.StringComparison.OrdinalIgnoreCase) && c.Value == "true")))));

		/// <summary>An answer takes the media lines of the offer it answers.</summary>
		public void CreateAnswer(ISdpObserver observer, MediaConstraints constraints)
		{
			if (RemoteDescription?.SdpType != SessionDescription.SessionDescriptionType.Offer)
				observer.OnCreateFailure("CreateAnswer: Called in wrong state");
			else
				observer.OnCreateSuccess(new SessionDescription(SessionDescription.SessionDescriptionType.Answer, Sdp(
					RemoteDescription.Description.Split("\r\n").Where(l => l.StartsWith("m=")).Select(l => l.Substring(2).Split(' ')[0]))));
		}

		/// <summary>A media line sends the track of its kind (sendrecv, with its id), else only receives.</summary>
		string Sdp(IEnumerable<string> media) => "v=0\r\no=- " + System.Environment.TickCount + " 2 IN IP4 127.0.0.1\r\ns=-\r\nt=0 0\r\n"
			+ string.Concat(media.Select(m => (m == "audio" ? "m=audio 9 UDP/TLS/RTP/SAVPF 111\r\na=rtpmap:111 opus/48000/2\r\n" : "m=video 9 UDP/TLS/RTP/SAVPF 96\r\na=rtpmap:96 VP8/90000\r\n")
				+ (Tracks.FirstOrDefault(t => t.Kind() == m) is { } track ? "a=sendrecv\r\na=msid:ARDAMS " + track.Id() + "\r\n" : "a=recvonly\r\n")));

		public void SetLocalDescription(ISdpObserver observer, SessionDescription sdp)
		{
			LocalDescription = sdp;
			observer.OnSetSuccess();
			Connect();
		}

		public void SetRemoteDescription(ISdpObserver observer, SessionDescription sdp)
		{
			// The peer's tracks, one a media line that sends one, come as its stream the first time.
			var kind = "";
			var sent = new List<MediaStreamTrack>();
			foreach (var line in sdp.Description.Split("\r\n"))
			{
				if (line.StartsWith("m="))
					kind = line.Substring(2).Split(' ')[0];
				else if (line.StartsWith("a=msid:"))
					sent.Add(kind == "video" ? new VideoTrack(line.Split(' ')[1]) : new AudioTrack(line.Split(' ')[1]));
			}
			if (RemoteDescription == null && sent.Count > 0)
				_observer.OnAddStream(new MediaStream(sent));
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
		public List<MediaStreamTrack> Tracks { get; } = new List<MediaStreamTrack>();

		public RtpSender AddTrack(MediaStreamTrack track, IList<string> streamIds)
		{
			Tracks.Add(track);
			return new RtpSender(track);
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
			void OnAddStream(MediaStream stream);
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

		public AudioTrack CreateAudioTrack(string id, AudioSource source) => new AudioTrack(id);

		public VideoSource CreateVideoSource(bool isScreencast) => new VideoSource();

		public VideoTrack CreateVideoTrack(string id, VideoSource source) => new VideoTrack(id);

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
	public class AudioSource : Java.Lang.Object { }

	/// <summary>A track, local or a peer's: no media feeds it; it keeps whether it is enabled.</summary>
	public abstract class MediaStreamTrack : Java.Lang.Object
	{
		readonly string _id;
		bool _enabled = true;
		protected MediaStreamTrack(string id) { _id = id; }
		public string Id() => _id;
		public abstract string Kind();
		public bool Enabled() => _enabled;
		public bool SetEnabled(bool enable) { _enabled = enable; return true; }
	}

	public class AudioTrack : MediaStreamTrack
	{
		public AudioTrack(string id) : base(id) { }
		public override string Kind() => "audio";
	}

	/// <summary>A video track keeps the sinks (views) its frames would go to.</summary>
	public class VideoTrack : MediaStreamTrack
	{
		public VideoTrack(string id) : base(id) { }
		public override string Kind() => "video";
		public List<IVideoSink> Sinks { get; } = new List<IVideoSink>();
		public void AddSink(IVideoSink sink) { if (!Sinks.Contains(sink)) Sinks.Add(sink); }
		public void RemoveSink(IVideoSink sink) => Sinks.Remove(sink);
	}

	/// <summary>The tracks a peer sends, by kind.</summary>
	public class MediaStream : Java.Lang.Object
	{
		public MediaStream(IEnumerable<MediaStreamTrack> tracks)
		{
			AudioTracks = tracks.OfType<AudioTrack>().ToList();
			VideoTracks = tracks.OfType<VideoTrack>().ToList();
		}

		public IList<AudioTrack> AudioTracks { get; }
		public IList<VideoTrack> VideoTracks { get; }
	}

	public class RtpSender : Java.Lang.Object
	{
		readonly MediaStreamTrack _track;
		public RtpSender(MediaStreamTrack track) { _track = track; }
		public MediaStreamTrack Track() => _track;
	}

	public class VideoSource : Java.Lang.Object
	{
		public ICapturerObserver CapturerObserver { get; } = new CapturerObserverImpl();
		class CapturerObserverImpl : Java.Lang.Object, ICapturerObserver { }
	}

	/// <summary>The device's cameras through the Camera2 API: "0" faces back, "1" front.</summary>
	public class Camera2Enumerator : Java.Lang.Object
	{
		internal static readonly string[] Names = { "0", "1" };
		readonly Context _context;

		public Camera2Enumerator(Context context) { _context = context; }

		public string[] GetDeviceNames() => (string[])Names.Clone();
		public bool IsFrontFacing(string deviceName) => deviceName == "1";
		public ICameraVideoCapturer CreateCapturer(string deviceName, ICameraVideoCapturerCameraEventsHandler eventsHandler) =>
			Names.Contains(deviceName) ? new Camera2Capturer(_context, deviceName, eventsHandler) : null;
	}

	/// <summary>
	/// A camera's capturer: it captures from its camera (CameraName) until stopped, delivering no
	/// frames, and switches to the other camera when asked.
	/// </summary>
	public class Camera2Capturer : Java.Lang.Object, ICameraVideoCapturer
	{
		bool _capturing;

		public Camera2Capturer(Context context, string cameraName, ICameraVideoCapturerCameraEventsHandler eventsHandler) { CameraName = cameraName; }

		public string CameraName { get; private set; }
		public bool IsScreencast => false;
		public void Initialize(SurfaceTextureHelper surfaceTextureHelper, Context context, ICapturerObserver capturerObserver) { }
		public void StartCapture(int width, int height, int framerate) => _capturing = true;
		public void ChangeCaptureFormat(int width, int height, int framerate) { }
		public void StopCapture() => _capturing = false;

		public void SwitchCamera(ICameraVideoCapturerCameraSwitchHandler switchEventsHandler)
		{
			if (!_capturing)
			{
				switchEventsHandler?.OnCameraSwitchError("switchCamera: camera is not running.");
				return;
			}
			CameraName = Camera2Enumerator.Names.First(name => name != CameraName);
			switchEventsHandler?.OnCameraSwitchDone(CameraName == "1");
		}
	}

	public interface ICameraVideoCapturer : IVideoCapturer
	{
		void SwitchCamera(ICameraVideoCapturerCameraSwitchHandler switchEventsHandler);
	}

	public interface ICameraVideoCapturerCameraSwitchHandler
	{
		void OnCameraSwitchDone(bool isFrontCamera);
		void OnCameraSwitchError(string errorDescription);
	}

	public interface ICameraVideoCapturerCameraEventsHandler { }
	public class StatsReport : Java.Lang.Object { }
	public class RTCStatsReport : Java.Lang.Object { }
	public class SurfaceTextureHelper : Java.Lang.Object
	{
		public static SurfaceTextureHelper Create(string threadName, IEglBaseContext sharedContext) => new SurfaceTextureHelper();
	}

	public interface ICapturerObserver { }
	public interface IEglBase { }
	public interface IEglBaseContext { }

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
