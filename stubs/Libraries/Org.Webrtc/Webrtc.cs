// Stands in for the WebRTC library for Android (org.webrtc, through its Java binding): the types and
// members 010_WebRtcUtils and 009_OrgWebrtc call. 009 is that binding's own part (its callback
// interfaces, ISdpObserver among them), so this builds with the app, beside it (TelleTix.csproj).
// A device with no camera and no media engine: no frames come and none are drawn; descriptions and
// candidates are kept as the app sets them and the observer hears of each set.
using System.Collections.Generic;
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
	/// engine it never gathers candidates of its own nor connects, so its ICE state stays New.
	/// </summary>
	public class PeerConnection : Java.Lang.Object
	{
		readonly List<IceCandidate> _remoteCandidates = new List<IceCandidate>();

		public SessionDescription LocalDescription { get; private set; }
		public SessionDescription RemoteDescription { get; private set; }

		public IceConnectionState InvokeIceConnectionState() => IceConnectionState.New;

		public void SetLocalDescription(ISdpObserver observer, SessionDescription sdp)
		{
			LocalDescription = sdp;
			observer.OnSetSuccess();
		}

		public bool AddIceCandidate(IceCandidate candidate)
		{
			_remoteCandidates.Add(candidate);
			return true;
		}

		public enum IceConnectionState { New, Failed, Disconnected, Closed }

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

	public interface IVideoSink
	{
		void OnFrame(VideoFrame frame);
	}

	public class VideoFrame : Java.Lang.Object { }
	public class VideoTrack : Java.Lang.Object { }
	public class AudioTrack : Java.Lang.Object { }
	public class RtpSender : Java.Lang.Object { }
	public class StatsReport : Java.Lang.Object { }
	public class RTCStatsReport : Java.Lang.Object { }
	public class SurfaceTextureHelper : Java.Lang.Object { }
	public interface ICapturerObserver { }
	public interface IEglBase { }

	public static class RendererCommon
	{
		public enum ScalingType { ScaleAspectFit }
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
