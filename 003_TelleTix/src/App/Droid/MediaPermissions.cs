using Android.OS;
using Xamarin.Essentials;

namespace App.Core.Extensions
{
    /// <summary>
    /// Reading the gallery's images: READ_MEDIA_IMAGES from Android 13, the external storage
    /// before it.
    /// </summary>
    public class MediaImagesPermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            (int)Build.VERSION.SdkInt >= 33
                ? new[] { ("android.permission.READ_MEDIA_IMAGES", true) }
                : StorageReadPermission.ExternalStorage;
    }

    /// <summary>
    /// Reading the gallery's images and videos: READ_MEDIA_IMAGES and READ_MEDIA_VIDEO from
    /// Android 13, the external storage before it.
    /// </summary>
    public class MediaImagesVideoPermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            (int)Build.VERSION.SdkInt >= 33
                ? new[] { ("android.permission.READ_MEDIA_IMAGES", true), ("android.permission.READ_MEDIA_VIDEO", true) }
                : StorageReadPermission.ExternalStorage;
    }

    /// <summary>
    /// Reading files on the external storage.
    /// </summary>
    public class StorageReadPermission : Permissions.BasePlatformPermission
    {
        internal static readonly (string androidPermission, bool isRuntime)[] ExternalStorage =
            { ("android.permission.READ_EXTERNAL_STORAGE", true) };

        public override (string androidPermission, bool isRuntime)[] RequiredPermissions => ExternalStorage;
    }

    /// <summary>
    /// Talking through a Bluetooth headset during a call: BLUETOOTH_CONNECT from Android 12,
    /// nothing to ask before it.
    /// </summary>
    public class BluetoothConnectPermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            (int)Build.VERSION.SdkInt >= 31
                ? new[] { ("android.permission.BLUETOOTH_CONNECT", true) }
                : new (string, bool)[0];
    }
}
