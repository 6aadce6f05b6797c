/*
 * Android version of the platform cache. ClearCacheDir first invalidates every FFImageLoading
 * cache type and then runs the base clearing. The cache directory is the application context's
 * CacheDir, and "avatarCache" is added to the base class's known folders.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using FFImageLoading;
using FFImageLoading.Cache;

namespace TelleTix
{
    public class AndroidCache : PlatformCacheBase
    {
        public override async Task ClearCacheDir()
        {
            // Each step is awaited in order, so the image caches are invalidated before the base
            // clearing starts.
            await ImageService.Instance.InvalidateCacheAsync(CacheType.All);
            await base.ClearCacheDir().ConfigureAwait(false);
        }

        protected override List<string> GetKnownFolders()
        {
            var folders = base.GetKnownFolders();
            folders.Add("avatarCache");
            return folders;
        }

        public override string GetCacheDir()
        {
            return Android.App.Application.Context.ApplicationContext.CacheDir.ToString();
        }
    }
}
