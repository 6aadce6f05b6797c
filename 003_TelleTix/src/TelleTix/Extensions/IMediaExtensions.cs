/*
 * Wraps the media plugin's pick and capture calls behind a runtime permission check resolved from
 * the container. Each method first requests its permission with explanatory strings, and if the
 * request fails it returns null without calling the plugin. A MediaPermissionException from the
 * plugin also yields null. A null result therefore means nothing was obtained, and callers must
 * treat it that way.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using App.Core.Extensions;
using Plugin.Media.Abstractions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;

namespace TelleTix.Extensions
{
    public static class IMediaExtensions
    {
        public static async Task<MediaFile> PickPhoto(this IMedia media, PickMediaOptions options = null, CancellationToken token = default)
        {
            // Photo picking requests the media-images permission with both a reason and a denied
            // message; the capture methods below pass only a reason.
            if (!await Resolver.Resolve<IPermissions>().CheckPermissions(new MediaImagesPermission(), Resx.SR.FilePicker_PermissonRequiredReason, Resx.SR.FilePicker_StoragePermissonDenied).ConfigureAwait(true))
                return null;
            try
            {
                // The permission check above resumes on the captured context before this plugin
                // call starts.
                return await media.PickPhotoAsync(options, token).ConfigureAwait(false);
            }
            catch (MediaPermissionException e)
            {
                return null;
            }
        }

        public static async Task<MediaFile> TakePhoto(this IMedia media, StoreCameraMediaOptions options, CancellationToken token = default)
        {
            // Only the camera permission is requested; video capture below uses the same check.
            if (!await Resolver.Resolve<IPermissions>().CheckPermissions(new Xamarin.Essentials.Permissions.Camera(), Resx.SR.ImagePicker_CameraPermissonRequiredReason).ConfigureAwait(true))
                return null;
            try
            {
                return await media.TakePhotoAsync(options, token).ConfigureAwait(false);
            }
            catch (MediaPermissionException e)
            {
                return null;
            }
        }
        
        public static async Task<MediaFile> TakeVideo(this IMedia media, StoreVideoOptions options, CancellationToken token = default)
        {
            if (!await Resolver.Resolve<IPermissions>().CheckPermissions(new Xamarin.Essentials.Permissions.Camera(), Resx.SR.ImagePicker_CameraPermissonRequiredReason).ConfigureAwait(true))
                return null;
            try
            {
                return await media.TakeVideoAsync(options, token).ConfigureAwait(false);
            }
            catch (MediaPermissionException e)
            {
                return null;
            }
        }
        
        public static async Task<List<MediaFile>> PickPhotoOrVideo(this IMedia media, PickMediaOptions options = null, MultiPickerOptions pickerOptions = null, CancellationToken token = default)
        {
            // Mixed picking needs the combined images-and-video permission and returns a list, so
            // null here means refused, not an empty selection.
            if (!await Resolver.Resolve<IPermissions>().CheckPermissions(new MediaImagesVideoPermission(), Resx.SR.FilePicker_PermissonRequiredReason, Resx.SR.FilePicker_StoragePermissonDenied).ConfigureAwait(true))
                return null;
            try
            {
                return await media.PickPhotoOrVideoAsync(options, pickerOptions, token).ConfigureAwait(false);
            }
            catch (MediaPermissionException e)
            {
                return null;
            }
        }
    }
}
