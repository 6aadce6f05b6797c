/*
 * Receives FFImageLoading file-write info so avatar caching can be hooked.
 */
using FFImageLoading;

namespace TelleTix.Controls
{
    public interface IImageCacheHook 
    {
		void HookAvatarCache(FileWriteInfo args);
    }
}
