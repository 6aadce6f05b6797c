/*
 * Video render surface contract that exposes only whether it has been disposed.
 */
namespace Plugin.MediaManager.Abstractions
{
    public interface IVideoSurface
    {
		bool IsDisposed { get; }
	}
}
