using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using App.Core.DevicePlatform;
using App.Droid.InAppUpdate;
using Xamarin.Essentials;
using Xamarin.Google.Android.Play.Core.AppUpdate;
using Application = Android.App.Application;
using Uri = Android.Net.Uri;

namespace TelleTix
{
    /// <summary>
    /// The device as the Android host shows it: files, screen, ids, intents for mail, SMS, maps and
    /// links, the theme, the status bar and the store's in-app update.
    /// </summary>
    public class AndroidDevicePlatform : IDevicePlatform
    {
        private const string PrefsName = "device_platform";
        private const string DownloadsFolderKey = "downloads_folder";
        private const string AutorunKey = "autorun";
        private const int UpdateRequestCode = 5001;
        private static readonly object IdLock = new object();

        private readonly Context _context;

        /// <summary>
        /// Without a context (the logger is made before the application has one to hand) the
        /// application's context is used.
        /// </summary>
        public AndroidDevicePlatform(Context context)
        {
            _context = context;
        }

        private Context Context => _context ?? Application.Context;

        private ISharedPreferences Prefs => Context.GetSharedPreferences(PrefsName, FileCreationMode.Private);

        public static bool HasApiLevel(BuildVersionCodes level) => Build.VERSION.SdkInt >= level;

        public string GetVersion() => Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName;

        public string GetFilesDir() => Context.FilesDir.AbsolutePath;

        public Task<string> GetUserSpecifiedDownloadsFolder()
        {
            var folder = Prefs.GetString(DownloadsFolderKey, null);
            return Task.FromResult(folder ?? Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath);
        }

        /// <summary>
        /// The public downloads folder becomes the user's choice; the host offers no folder browser.
        /// </summary>
        public async Task<string> SelectUserSpecifiedDownloadsFolder()
        {
            var folder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
            Prefs.Edit().PutString(DownloadsFolderKey, folder).Apply();
            return await GetUserSpecifiedDownloadsFolder().ConfigureAwait(false);
        }

        public bool IsCameraAvailable() => IsRearCameraAvailable() || IsFrontCameraAvailable();

        public Task<bool> TryReturnToLauncher()
        {
            var home = new Intent(Intent.ActionMain).AddCategory(Intent.CategoryHome).SetFlags(ActivityFlags.NewTask);
            Context.StartActivity(home);
            return Task.FromResult(true);
        }

        public bool IsTestEnvironment() => false;

        public bool IsRearCameraAvailable() => Context.PackageManager.HasSystemFeature(PackageManager.FeatureCamera);

        public bool IsFrontCameraAvailable() => Context.PackageManager.HasSystemFeature(PackageManager.FeatureCameraFront);

        public Task<bool> CanOpenUri(string uri)
        {
            var intent = new Intent(Intent.ActionView, Uri.Parse(uri));
            return Task.FromResult(Context.PackageManager.ResolveActivity(intent, 0) != null);
        }

        public void OpenUri(string uri) => Launcher.OpenAsync(new System.Uri(uri));

        public Task OpenFile(string path)
        {
            var intent = new Intent(Intent.ActionView, Uri.Parse("file://" + path))
                .AddFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
            Context.StartActivity(intent);
            return Task.CompletedTask;
        }

        public Task OpenNotificationSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionAppNotificationSettings)
                .PutExtra(Android.Provider.Settings.ExtraAppPackage, Context.PackageName)
                .AddFlags(ActivityFlags.NewTask);
            Context.StartActivity(intent);
            return Task.CompletedTask;
        }

        public Task OpenMaps(double latitude, double longitude, global::App.Core.DevicePlatform.MapLaunchOptions options)
        {
            var o = new Xamarin.Essentials.MapLaunchOptions
            {
                Name = options?.Name,
                NavigationMode = (Xamarin.Essentials.NavigationMode)(options?.NavigationMode ?? global::App.Core.DevicePlatform.NavigationMode.None),
            };
            return Map.OpenAsync(new Location(latitude, longitude), o);
        }

        public int GetScreenHeight() => Context.Resources.DisplayMetrics.HeightPixels;

        public int GetScreenWidth() => Context.Resources.DisplayMetrics.WidthPixels;

        public string GetPlatform() => "Android";

        public string GetDeviceFingerprint() => $"{Build.Brand}/{Build.Manufacturer}/{Build.Model}/{Build.VERSION.Release}";

        /// <summary>
        /// The vendor's attestation service is not on this host.
        /// </summary>
        public Task<bool> IsVendorDeviceCheckSupported() => Task.FromResult(false);

        public Task<VendorDeviceCheckResult> VendorCheckDevice(string nonce)
            => throw new FeatureNotSupportedException("No vendor device check on this device.");

        public string GetDeviceId() => GetOrCreateId("device_id");

        public string GetDeviceName() => Build.Model;

        public string GetDeviceModel() => Build.Model;

        public string GetDeviceFriendlyName() => $"{Build.Manufacturer} {Build.Model}";

        public string GetAppDeviceId() => GetOrCreateId("app_device_id");

        public string GetInstallationId() => GetOrCreateId("installation_id");

        /// <summary>
        /// Made once and kept in the preferences, so it lasts as long as the app's data.
        /// </summary>
        private string GetOrCreateId(string key)
        {
            lock (IdLock)
            {
                var prefs = Prefs;
                var id = prefs.GetString(key, null);
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N");
                    prefs.Edit().PutString(key, id).Commit();
                }

                return id;
            }
        }

        public void SendEmail(string to, string subject, string text, string file = null)
        {
            var intent = new Intent(Intent.ActionSendto, Uri.Parse("mailto:" + to))
                .PutExtra(Intent.ExtraSubject, subject)
                .PutExtra(Intent.ExtraText, text)
                .AddFlags(ActivityFlags.NewTask);
            if (file != null)
            {
                intent.PutExtra(Intent.ExtraStream, Uri.Parse("file://" + file));
            }

            Context.StartActivity(intent);
        }

        public Task SendSms(string to, string text)
        {
            var intent = new Intent(Intent.ActionSendto, Uri.Parse("smsto:" + to))
                .PutExtra("sms_body", text)
                .AddFlags(ActivityFlags.NewTask);
            Context.StartActivity(intent);
            return Task.CompletedTask;
        }

        public bool IsSendSmsSupported() => Context.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony);

        public void Vibrate(int ms)
        {
            var vibrator = Context.GetSystemService(Context.VibratorService) as Vibrator;
            vibrator?.Vibrate(ms);
        }

        /// <summary>
        /// Android launchers draw the badge from the app's posted notifications; there is no count
        /// to set.
        /// </summary>
        public Task SetBadge(int value) => Task.CompletedTask;

        public Task CleanNc()
        {
            (Context.GetSystemService(Context.NotificationService) as NotificationManager)?.CancelAll();
            return Task.CompletedTask;
        }

        public void SetStatusBarVisible(bool visible)
        {
            var window = Platform.CurrentActivity?.Window;
            if (window == null)
            {
                return;
            }

            if (visible)
            {
                window.ClearFlags(Android.Views.WindowManagerFlags.Fullscreen);
            }
            else
            {
                window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
            }
        }

        public bool IsOsDarkTheme() => (Context.Resources.Configuration.UiMode & UiMode.NightMask) == UiMode.NightYes;

        public bool IsAutorunEnabled() => Prefs.GetBoolean(AutorunKey, true);

        public void SetAutorun(bool enabled) => Prefs.Edit().PutBoolean(AutorunKey, enabled).Apply();

        /// <summary>
        /// Asks the store for an update; the listener starts the update flow on the current activity.
        /// </summary>
        public void CheckForUpdates()
        {
            var activity = Platform.CurrentActivity;
            if (activity == null)
            {
                return;
            }

            var manager = AppUpdateManagerFactory.Create(activity);
            manager.AppUpdateInfo.AddOnSuccessListener(new AppUpdateSuccessListener(manager, activity, UpdateRequestCode));
        }

        public NetworkAccess GetNetworkAccess() => Connectivity.NetworkAccess;
    }
}
