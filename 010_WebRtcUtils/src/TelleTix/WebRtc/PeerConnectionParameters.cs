/*
 * Collects the video, audio, tracing and data-channel settings for one peer connection into a
 * single object with public, mutable fields. The shorter constructor forwards every argument to
 * the full one and adds null for the data-channel parameters. As a result, that field is null
 * unless a caller uses the longer form. Values are stored exactly as given, with no range checks
 * on sizes, frame rates or bitrates.
 */
namespace TelleTix.WebRtc
{
	/**
	 * Peer connection parameters.
	 */
	public class PeerConnectionParameters
	{
		public bool videoCallEnabled;
		public bool localVideoEnabled;
		public bool localAudioEnabled;
		public bool loopback;
		public bool tracing;
		/// <summary>
		/// Width, height, frame rate and bitrates are kept as raw integers, and zero or negative
		/// values are accepted unchanged.
		/// </summary>
		public int videoWidth;
		public int videoHeight;
		public int videoFps;
		public int videoMaxBitrate;
		/// <summary>
		/// Codec choices are plain strings, so a misspelled name is not caught here.
		/// </summary>
		public string videoCodec;
		public bool videoCodecHwAcceleration;
		public bool videoFlexfecEnabled;
		public int audioStartBitrate;
		public string audioCodec;
		public bool noAudioProcessing;
		public bool aecDump;
		public bool useOpenSLES;
		public bool disableBuiltInAEC;
		public bool disableBuiltInAGC;
		public bool disableBuiltInNS;
		public bool enableLevelControl;
		/// <summary>
		/// Stays null when the object is built with the shorter constructor.
		/// </summary>
		public DataChannelParameters dataChannelParameters;

		/// <summary>
		/// Takes the same 21 arguments in the same order as the full constructor and appends null
		/// as the 22nd.
		/// </summary>
		public PeerConnectionParameters(bool videoCallEnabled, bool localVideoEnabled, bool localAudioEnabled,
			bool loopback, bool tracing, int videoWidth, int videoHeight, int videoFps, int videoMaxBitrate,
			string videoCodec, bool videoCodecHwAcceleration, bool videoFlexfecEnabled, int audioStartBitrate,
			string audioCodec, bool noAudioProcessing, bool aecDump, bool useOpenSLES, bool disableBuiltInAEC,
			bool disableBuiltInAGC, bool disableBuiltInNS, bool enableLevelControl)
		: this(videoCallEnabled, localVideoEnabled, localAudioEnabled, loopback, tracing, videoWidth, videoHeight,
			videoFps, videoMaxBitrate, videoCodec, videoCodecHwAcceleration, videoFlexfecEnabled, audioStartBitrate,
			audioCodec, noAudioProcessing, aecDump, useOpenSLES, disableBuiltInAEC, disableBuiltInAGC, disableBuiltInNS, enableLevelControl, null)
		{
		}

		/// <summary>
		/// Each parameter is copied to the field of the same name; nothing is validated or derived.
		/// </summary>
		public PeerConnectionParameters(bool videoCallEnabled, bool localVideoEnabled, bool localAudioEnabled,
			bool loopback, bool tracing, int videoWidth, int videoHeight, int videoFps, int videoMaxBitrate,
			string videoCodec, bool videoCodecHwAcceleration, bool videoFlexfecEnabled, int audioStartBitrate,
			string audioCodec, bool noAudioProcessing, bool aecDump, bool useOpenSLES, bool disableBuiltInAEC,
			bool disableBuiltInAGC, bool disableBuiltInNS, bool enableLevelControl, DataChannelParameters dataChannelParameters)
		{
			this.videoCallEnabled = videoCallEnabled;
			this.localVideoEnabled = localVideoEnabled;
			this.localAudioEnabled = localAudioEnabled;
			this.loopback = loopback;
			this.tracing = tracing;
			this.videoWidth = videoWidth;
			this.videoHeight = videoHeight;
			this.videoFps = videoFps;
			this.videoMaxBitrate = videoMaxBitrate;
			this.videoCodec = videoCodec;
			// The flexfec and hardware-acceleration assignments run in a different order from the
			// parameter list, but each still goes to its matching field.
			this.videoFlexfecEnabled = videoFlexfecEnabled;
			this.videoCodecHwAcceleration = videoCodecHwAcceleration;
			this.audioStartBitrate = audioStartBitrate;
			this.audioCodec = audioCodec;
			this.noAudioProcessing = noAudioProcessing;
			this.aecDump = aecDump;
			this.useOpenSLES = useOpenSLES;
			this.disableBuiltInAEC = disableBuiltInAEC;
			this.disableBuiltInAGC = disableBuiltInAGC;
			this.disableBuiltInNS = disableBuiltInNS;
			this.enableLevelControl = enableLevelControl;
			this.dataChannelParameters = dataChannelParameters;
		}
	}
}
