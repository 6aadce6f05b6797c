/*
 * Cached image with fixed defaults: fit aspect, bitmap optimizations off, two retries 100
 * milliseconds apart and a loading placeholder. It also calls a hook after each cache file write.
 */
using FFImageLoading;
using FFImageLoading.Forms;
using TelleTix.Core.Ioc;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    /// <summary>
    /// Hook implementation that ignores cache writes.
    /// </summary>
    public class NullImageCacheHook : IImageCacheHook
    {
        public void HookAvatarCache(FileWriteInfo args)
        { }
    }

    public class MyCachedImage : CachedImage
    {
        public MyCachedImage()
        {
            Aspect = Aspect.AspectFit;
            BitmapOptimizations = false;
            RetryCount = 2;
            RetryDelay = 100;
            LoadingPlaceholder = "assets/all/loading_placeholder.png";
            FileWriteFinished += (object sender, CachedImageEvents.FileWriteFinishedEventArgs args) => {
                // The hook is resolved again on each write event, so the implementation registered
                // at that moment receives the file information.
                Resolver.Resolve<IImageCacheHook>()
                        .HookAvatarCache(args.FileWriteInfo);
            };
        }
    }
}
