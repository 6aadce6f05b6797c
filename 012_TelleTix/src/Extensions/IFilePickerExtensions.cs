/*
 * Turns the storage picker, the media gallery and the camera into FileData values. The storage
 * picker runs only after a permission check through the resolved IPermissions service. The media
 * helpers call the Plugin.Media picker or camera with full-size settings and wrap each result's
 * path, file name and a stream factory. Every stream factory calls
 * GetStreamWithImageRotatedForExternalStorage and rewinds the stream to position 0 before handing
 * it over.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Extensions;
using App.Core.FilePicker;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Resx;
using TelleTix.Core.Ioc;
using Xamarin.Essentials;

namespace TelleTix.Extensions
{
    public static class IFilePickerExtensions
    {
        /// <summary>
        /// IPermissions is resolved on each call. A denied storage-read check returns null without
        /// opening the picker, so null can mean either no permission or whatever PickFiles itself
        /// returns.
        /// </summary>
        public static async Task<List<FileData>?> PickFilesWithPermissions(this IFilePicker fp)
        {
            var permissions = Resolver.Resolve<IPermissions>();
            // ConfigureAwait(true) resumes on the captured context, so PickFiles is started from
            // that context.
            var hasPermissions = await permissions
                .CheckPermissions(new StorageReadPermission(), SR.FilePicker_PermissonRequiredReason,
                    SR.FilePicker_StoragePermissonDenied)
                .ConfigureAwait(true);

            if (!hasPermissions) return null;

            return await fp.PickFiles().ConfigureAwait(false);
        }

        public static async Task<List<FileData>?> PickImageOrVideo(this IMedia media, bool allowMultiple = false)
        {
            var result = await media.PickPhotoOrVideo(new PickMediaOptions
            {
                ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen,
                PhotoSize = PhotoSize.Full,
                AllowMultiple = allowMultiple,
            });
            // Null and empty picker results both map to null, so callers never receive an empty
            // list.
            if (result is null || result.Count == 0) return null;

            return result
                .Select(data => new FileData(
                    data.Path,
                    Path.GetFileName(data.Path),
                    () =>
                    {
                        // The stream is only obtained when a consumer invokes the factory, and
                        // rewinding makes reading start at byte 0 wherever the returned stream was
                        // left.
                        var stream = data.GetStreamWithImageRotatedForExternalStorage();
                        stream.Seek(0, SeekOrigin.Begin);
                        return Task.FromResult(stream);
                    }) {IsImage = data.IsImage})
                .ToList();
        }

        /// <summary>
        /// The is { } pattern binds a non-null camera result to data and turns null into a null
        /// FileData. IsImage is forced true here, while TakeVideo leaves it at the FileData
        /// default.
        /// </summary>
        public static async Task<FileData?> TakePhoto(
            this IMedia media,
            CameraDevice cam = CameraDevice.Rear) =>
            await media.TakePhoto(new StoreCameraMediaOptions
            {
                DefaultCamera = cam,
                CompressionQuality = 92,
                RotateImage = true,
                PhotoSize = PhotoSize.Full
            }) is { } data
                ? new FileData(
                    data.Path,
                    Path.GetFileName(data.Path),
                    () =>
                    {
                        var stream = data.GetStreamWithImageRotatedForExternalStorage();
                        stream.Seek(0, SeekOrigin.Begin);
                        return Task.FromResult(stream);
                    }) {IsImage = true}
                : null;

        public static async Task<FileData?> TakeVideo(
            this IMedia media,
            CameraDevice cam = CameraDevice.Rear) =>
            await media.TakeVideo(new StoreVideoOptions
            {
                DefaultCamera = cam,
                CompressionQuality = 92,
                RotateImage = true,
                PhotoSize = PhotoSize.Full
            }) is { } data
                ? new FileData(
                    data.Path,
                    Path.GetFileName(data.Path),
                    () =>
                    {
                        var stream = data.GetStreamWithImageRotatedForExternalStorage();
                        stream.Seek(0, SeekOrigin.Begin);
                        return Task.FromResult(stream);
                    })
                : null;
    }
}
