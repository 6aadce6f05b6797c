// Stand-in for Plugin.Media (a fork; the enums stand in-tree in 002/src/Plugin/Media): the host
// has no camera and no gallery, so nothing can be taken or picked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }

        public PhotoSize PhotoSize { get; set; }

        /// <summary>Longest side in pixels when PhotoSize is MaxWidthHeight.</summary>
        public int? MaxWidthHeight { get; set; }

        /// <summary>JPEG quality, 0 to 100.</summary>
        public int CompressionQuality { get; set; } = 100;

        public bool RotateImage { get; set; } = true;

        public bool SaveMetaData { get; set; } = true;
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int? MaxWidthHeight { get; set; }

        public int CompressionQuality { get; set; } = 100;

        public bool SaveMetaData { get; set; } = true;

        public bool AllowMultiple { get; set; }

        public MediaPickerModalPresentationStyle ModalPresentationStyle { get; set; }
    }

    /// <summary>Look of the picker that chooses several items.</summary>
    public class MultiPickerOptions
    {
        public MultiPickerBarStyle BarStyle { get; set; }
    }

    public class MediaPermissionException : Exception
    {
        public MediaPermissionException(params string[] permissions)
            : base($"{string.Join(", ", permissions)} permission(s) are required.")
        {
        }
    }

    public class MediaFile : IDisposable
    {
        private readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter, bool isImage)
        {
            Path = path;
            _streamGetter = streamGetter;
            IsImage = isImage;
        }

        public string Path { get; }

        /// <summary>A picture, not a video (a pick may return both).</summary>
        public bool IsImage { get; }

        public Stream GetStream() => _streamGetter();

        /// <summary>The stream with the picture turned upright (pictures here are stored upright).</summary>
        public Stream GetStreamWithImageRotatedForExternalStorage() => _streamGetter();

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default);

        Task<List<MediaFile>> PickPhotoOrVideoAsync(PickMediaOptions options = null, MultiPickerOptions pickerOptions = null, CancellationToken token = default);

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default);

        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options, CancellationToken token = default);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new NoMedia();

        private sealed class NoMedia : IMedia
        {
            public bool IsCameraAvailable => false;

            public bool IsTakePhotoSupported => false;

            public bool IsPickPhotoSupported => false;

            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default)
                => throw new NotSupportedException("This device has no gallery.");

            public Task<List<MediaFile>> PickPhotoOrVideoAsync(PickMediaOptions options = null, MultiPickerOptions pickerOptions = null, CancellationToken token = default)
                => throw new NotSupportedException("This device has no gallery.");

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default)
                => throw new NotSupportedException("This device has no camera.");

            public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options, CancellationToken token = default)
                => throw new NotSupportedException("This device has no camera.");
        }
    }
}
