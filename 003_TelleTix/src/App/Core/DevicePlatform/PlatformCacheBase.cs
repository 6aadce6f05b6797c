using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace App.Core.DevicePlatform
{
	/// <summary>
	/// The app's cache directory, of which only the known subfolders (downloads and uploads,
	/// plus what a platform adds) are measured and cleared.
	/// </summary>
	public abstract class PlatformCacheBase : IPlatformCache
	{
		public abstract string GetCacheDir();

		protected virtual List<string> GetKnownFolders()
		{
			return new List<string> { "downloads", "upload" };
		}

		private IEnumerable<DirectoryInfo> KnownFolders()
		{
			var root = GetCacheDir();
			return GetKnownFolders()
				.Select(f => new DirectoryInfo(Path.Combine(root, f)))
				.Where(d => d.Exists);
		}

		public virtual Task ClearCacheDir()
		{
			return Task.Run(() =>
			{
				foreach (var dir in KnownFolders())
				{
					foreach (var file in dir.EnumerateFiles())
					{
						file.Delete();
					}

					foreach (var sub in dir.EnumerateDirectories())
					{
						sub.Delete(true);
					}
				}
			});
		}

		public long GetCacheSize()
		{
			return KnownFolders()
				.SelectMany(d => d.EnumerateFiles("*", SearchOption.AllDirectories))
				.Sum(f => f.Length);
		}
	}
}
