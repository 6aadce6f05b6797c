// Stand-in for Xamarin.FFImageLoading (ImageService, Cache, Helpers): downloads through
// System.Net.Http into a disk cache keyed by the MD5 of the URL, kept for the asked duration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Helpers;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public class ImageService
    {
        private static readonly HttpClient Http = new HttpClient();

        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; } = new Configuration();

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null)
            => new TaskParameter(this, url, cacheDuration ?? TimeSpan.FromDays(30));

        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            if (cacheType == CacheType.All || cacheType == CacheType.Disk)
                Config.DiskCache.Clear();
            return Task.CompletedTask;
        }

        internal Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar)
        {
            if (cacheType == CacheType.All || cacheType == CacheType.Disk)
                Config.DiskCache.Remove(Config.MD5Helper.MD5(key));
            return Task.CompletedTask;
        }

        /// <summary>The cached file of the URL while it is fresh, else a new download.</summary>
        internal async Task<string> GetFileAsync(TaskParameter p)
        {
            if (p.DelayInMs > 0)
                await Task.Delay(p.DelayInMs).ConfigureAwait(false);
            var key = Config.MD5Helper.MD5(p.Path);
            var path = await Config.DiskCache.GetFilePathAsync(key).ConfigureAwait(false);
            if (path != null && DateTime.UtcNow - File.GetLastWriteTimeUtc(path) < p.CacheDuration)
                return path;
            var bytes = await Http.GetByteArrayAsync(p.Path).ConfigureAwait(false);
            return Config.DiskCache.Add(key, bytes);
        }
    }

    public class Configuration
    {
        public IMD5Helper MD5Helper { get; set; } = new MD5Helper();

        public DiskCache DiskCache { get; set; } = new DiskCache(Path.Combine(Path.GetTempPath(), "FFImageLoading"));
    }

    public class TaskParameter
    {
        private readonly ImageService _service;

        internal TaskParameter(ImageService service, string path, TimeSpan cacheDuration)
        {
            _service = service;
            Path = path;
            CacheDuration = cacheDuration;
        }

        public string Path { get; }

        public TimeSpan CacheDuration { get; }

        public int DelayInMs { get; private set; }

        public TaskParameter Delay(int milliseconds)
        {
            DelayInMs = milliseconds;
            return this;
        }

        internal Task<string> GetFileAsync() => _service.GetFileAsync(this);
    }

    public static class StreamExtensions
    {
        public static byte[] ToByteArray(this Stream stream)
        {
            if (stream is MemoryStream ms)
                return ms.ToArray();
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }

    /// <summary>Told when a downloaded file has been written: where it lies and what it came from.</summary>
    public class FileWriteInfo
    {
        public FileWriteInfo(string filePath, string sourcePath)
        {
            FilePath = filePath;
            SourcePath = sourcePath;
        }

        public string FilePath { get; }

        public string SourcePath { get; }
    }
}

namespace FFImageLoading.Extensions
{
    using System.IO;
    using System.Threading.Tasks;

    public static class TaskParameterExtensions
    {
        /// <summary>
        /// The image's stream, read from the disk cache. The bytes are the ones the server sent;
        /// the platform's bitmap decoder reads them whatever their format.
        /// </summary>
        public static async Task<Stream> AsPNGStreamAsync(this TaskParameter parameters)
        {
            var path = await parameters.GetFileAsync().ConfigureAwait(false);
            return new MemoryStream(File.ReadAllBytes(path));
        }
    }
}

namespace FFImageLoading.Helpers
{
    public interface IMD5Helper
    {
        string MD5(string input);
    }

    public class MD5Helper : IMD5Helper
    {
        public string MD5(string input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }
    }

    public interface IMiniLogger
    {
        void Debug(string message);

        void Error(string errorMessage);

        void Error(string errorMessage, Exception ex);
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None
    }

    /// <summary>Files named by their key in one folder.</summary>
    public class DiskCache
    {
        private readonly string _folder;

        public DiskCache(string folder) => _folder = folder;

        public Task<string> GetFilePathAsync(string key)
        {
            var path = Path.Combine(_folder, key);
            return Task.FromResult(File.Exists(path) ? path : null);
        }

        internal string Add(string key, byte[] bytes)
        {
            Directory.CreateDirectory(_folder);
            var path = Path.Combine(_folder, key);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        internal void Remove(string key)
        {
            var path = Path.Combine(_folder, key);
            if (File.Exists(path))
                File.Delete(path);
        }

        internal void Clear()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }
    }
}
