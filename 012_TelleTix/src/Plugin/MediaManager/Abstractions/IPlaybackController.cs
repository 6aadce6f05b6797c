using System.Threading.Tasks;

namespace Plugin.MediaManager.Abstractions
{
	/// <summary>
	/// Every command here is awaitable except the repeat and shuffle toggles, which return
	/// immediately.
	/// </summary>
	public interface IPlaybackController
	{
		/// <summary>
		/// Plays or Pauses the playback
		/// </summary>
		Task PlayPause();

		/// <summary>
		/// Play
		/// </summary>
		Task Play();

		/// <summary>
		/// Pause
		/// </summary>
		Task Pause();

		/// <summary>
		/// Stops playback
		/// </summary>
		Task Stop();

		/// <summary>
		/// Play previous of seek to start of current file
		/// </summary>
		Task PlayPreviousOrSeekToStart();

		/// <summary>
		/// PlayPrevious
		/// </summary>
		Task PlayPrevious();

		/// <summary>
		/// PlayNext
		/// </summary>
		Task PlayNext();

		/// <summary>
		/// Seeks to start
		/// </summary>
		Task SeekToStart();

		/// <summary>
		/// Steps forward
		/// </summary>
		Task StepForward();

		/// <summary>
		/// Steps backward
		/// </summary>
		Task StepBackward();

		/// <summary>
		/// Seek
		/// </summary>
		Task SeekTo(double seconds);

		/// <summary>
		/// Cycles repeat between NONE, ALL, ONE
		/// </summary>
		void ToggleRepeat();

		/// <summary>
		/// Toggles shuffle
		/// </summary>
		void ToggleShuffle();
	}
}
