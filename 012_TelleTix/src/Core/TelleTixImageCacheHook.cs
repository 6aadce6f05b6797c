/*
 * Copies downloaded avatar images into a private avatarCache folder keyed by a 12-digit id, so
 * GetAvatar can later return a local file path. HookAvatarCache receives a disk-cache write and,
 * for avatar URLs, finds the cached file through the image service's MD5 key. It then copies that
 * file to <id>.png.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using FFImageLoading;
using TelleTix.Controls;

namespace TelleTix.Core
{
	public class TelleTixImageCacheHook : IImageCacheHook
	{
		public async void HookAvatarCache(FFImageLoading.FileWriteInfo args)
		{
			try
			{
				var src = args.SourcePath;
				if (src.StartsWith("https://events.avatars.example/open/avatar.aspx"))
				{
					// The id is the last 12 characters of the URL; a URL shorter than 12
					// characters makes Substring throw, and the catch below logs that exception.
					var wmid = src.Substring(src.Length - 12, 12);
					if (Regex.IsMatch(wmid, @"^\d{12}$", RegexOptions.Compiled))
					{
						var md5 = ImageService.Instance.Config.MD5Helper.MD5(wmid.GetCorrIconUrl());
						var path = await ImageService.Instance.Config.DiskCache.GetFilePathAsync(md5).ConfigureAwait(false);
						if (!string.IsNullOrEmpty(path))
						{
							AddToCache(wmid, path);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.Logger.Exception(this, e);			
			}
		}

		public static string GetAvatar(string wmid)
		{			
			try
			{
				var path = GetPath(wmid);
				// Returns null when no copy exists yet or when the path lookup throws.
				if (File.Exists(path))
				{
					return path;
				}
			}
			catch (Exception)
			{
			}

			return null;
		}

		private static string GetDirectoryPath()
		{			
			var cache = new TelleTix.AndroidCache();
			var cacheDir = cache.GetCacheDir();
			var directory = Path.Combine(cacheDir, "avatarCache");
			return directory;
		}

		private static string GetPath(string wmid, bool createDir = false)
		{			
			var dir = GetDirectoryPath();
			if (createDir && !Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);				
			}
			var name = wmid + ".png";
			var result = Path.Combine(dir, name);			
			return result;			
		}

		private static void AddToCache(string wmid, string src)
		{
			var path = GetPath(wmid, true);
			// Overwrite is on, so a newer download replaces the earlier copy.
			File.Copy(src, path, true);
		}
	}
}
