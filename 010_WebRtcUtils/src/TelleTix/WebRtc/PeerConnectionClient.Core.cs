using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Util;
using Java.Util.Concurrent;

namespace TelleTix.WebRtc
{
	/// <summary>
	/// The peer connections of a call: what their SDP observers read and call back. Work runs one
	/// step at a time on its executor; the first error is reported once and stops the rest.
	/// </summary>
	public class PeerConnectionClient
	{
		private const string TAG = nameof(PeerConnectionClient);

		public readonly IExecutorService executor = Executors.NewSingleThreadExecutor();
		public readonly PeerConnectionEvents events;
		public readonly bool videoCallEnabled;
		public readonly bool preferIsac;
		public readonly string preferredVideoCodec;
		public bool isError;

		public PeerConnectionClient(PeerConnectionParameters parameters, PeerConnectionEvents events)
		{
			this.events = events;
			videoCallEnabled = parameters.videoCallEnabled;
			preferIsac = parameters.audioCodec == "ISAC";
			preferredVideoCodec = string.IsNullOrEmpty(parameters.videoCodec) ? "VP8" : parameters.videoCodec;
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
	/// Watches one peer's connection (ICE, streams) for its entry.
	/// </summary>
	public class PCObserver : Java.Lang.Object
	{
	}

	/// <summary>
	/// The data channel a call may open beside its media; the parameters hand it on.
	/// </summary>
	public class DataChannelParameters
	{
	}
}
