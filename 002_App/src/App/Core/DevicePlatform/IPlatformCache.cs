/*
 * Exposes the cache directory path, an async clear, and the cache size as a long.
 */
namespace App.Core.DevicePlatform {
	using System.Threading.Tasks;

	public interface IPlatformCache {
        string GetCacheDir();
        Task ClearCacheDir();
        long GetCacheSize();
    }
}
