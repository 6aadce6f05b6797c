/*
 * Video extension of the playback manager: a nullable render surface, a readiness flag, aspect
 * mode, mute, and separate left and right volume.
 */
using Plugin.MediaManager.Abstractions.Enums;

namespace Plugin.MediaManager.Abstractions
{
	public interface IVideoPlayer : IPlaybackManager
	{
		IVideoSurface? RenderSurface { get; set; }

		bool IsReadyRendering { get; }
		VideoAspectMode AspectMode { get; set; }

		bool IsMuted { get; set; }

		void SetVolume(float leftVolume, float rightVolume);
	}
}
