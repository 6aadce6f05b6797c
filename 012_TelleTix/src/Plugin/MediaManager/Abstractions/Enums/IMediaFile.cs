using System.Diagnostics.CodeAnalysis;

namespace Plugin.MediaManager.Abstractions.Enums
{
	/// <summary>
	/// Separates audio from video files, which a video surface can render.
	/// </summary>
	public enum MediaFileType
	{
		Audio,
		Video
	}

	public enum RepeatType
	{
		None,
		RepeatOne,
		RepeatAll
	}

	public enum MediaPlayerStatus
	{
		Stopped,

		/// <summary>
		///     Paused does not mean playback is paused,
		///     use <see cref="IMediaManager.Status" /> for
		///     the true playback status
		/// </summary>
		Paused,
		Playing,
		Loading,
		Buffering,
		Failed
	}

	/// <summary>
	/// Says whether the media source is remote or on the device.
	/// </summary>
	public enum ResourceAvailability
	{
		Remote,
		Local
	}

	public enum VideoAspectMode
	{
		None,
		AspectFit,
		AspectFill
	}
}
