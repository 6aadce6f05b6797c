/*
 * Gathers device and OS services behind one interface: storage folders, cameras, opening URIs,
 * files and maps, screen size, device identity, messaging, badges, theme, autorun and network
 * state. Some members are synchronous and others return a Task, so callers must await the async
 * ones.
 */
namespace App.Core.DevicePlatform {
	using System.Threading.Tasks;
    using Xamarin.Essentials;

    public interface IDevicePlatform {
        string GetVersion();
        string GetFilesDir();
		/// <summary>
		/// Both the getter and the selector for the user-chosen downloads folder are async and
		/// yield the path as a string.
		/// </summary>
		Task<string> GetUserSpecifiedDownloadsFolder();
		Task<string> SelectUserSpecifiedDownloadsFolder();
		bool IsCameraAvailable();
        Task<bool> TryReturnToLauncher();
        bool IsTestEnvironment();
        bool IsRearCameraAvailable();
        bool IsFrontCameraAvailable();
        /// <summary>
        /// CanOpenUri has to be awaited, while OpenUri returns void, so a check-then-open sequence
        /// must await the check before it calls OpenUri.
        /// </summary>
        Task<bool> CanOpenUri(string uri);
        void OpenUri(string uri);
        Task OpenFile(string path);
        Task OpenNotificationSettings();
        /// <summary>
        /// MapLaunchOptions is this module's, with its NavigationMode.
        /// </summary>
        Task OpenMaps(double latitude, double longitude, MapLaunchOptions options);
        int GetScreenHeight();
        int GetScreenWidth();
        string GetPlatform();
        string GetDeviceFingerprint();
        Task<bool> IsVendorDeviceCheckSupported();
        Task<VendorDeviceCheckResult> VendorCheckDevice(string nonce);
        string GetDeviceId();
        string GetDeviceName();
        string GetDeviceModel();
        string GetDeviceFriendlyName();
        string GetAppDeviceId();
        string GetInstallationId();
        /// <summary>
        /// file defaults to null, so an email can be sent without a file argument.
        /// </summary>
        void SendEmail(string to, string subject, string text, string file = null);
        Task SendSms(string to, string text);
        bool IsSendSmsSupported();
        void Vibrate(int ms);
        Task SetBadge(int value);
        Task CleanNc();
        void SetStatusBarVisible(bool visible);
        bool IsOsDarkTheme();
        bool IsAutorunEnabled();
        void SetAutorun(bool enabled);
        void CheckForUpdates();
        /// <summary>
        /// NetworkAccess here is the Xamarin.Essentials enumeration imported above.
        /// </summary>
        NetworkAccess GetNetworkAccess();
    }
}
