// Stands in for the Android host's Xamarin.Essentials (the served package is not referenced):
// the members the parts call, answered by this device. The current activity follows the
// activity lifecycle, the network is online, runtime permissions are granted, and launched
// URIs become view intents the host sees in Application.StartedIntents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
	public static class Platform
	{
		static Activity _current;
		static Callbacks _callbacks;

		public static Activity CurrentActivity => _current;

		public static Context AppContext => global::Android.App.Application.Context;

		/// <summary>Starts following the application's activities, beginning with this one.</summary>
		public static void Init(Activity activity, Bundle bundle)
		{
			_current = activity;
			Init(activity.Application);
		}

		public static void Init(global::Android.App.Application application)
		{
			if (_callbacks != null || application == null)
				return;
			_callbacks = new Callbacks();
			application.RegisterActivityLifecycleCallbacks(_callbacks);
		}

		/// <summary>Completes the pending permission request with the user's answer.</summary>
		public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
		{
			for (var i = 0; i < permissions.Length && i < grantResults.Length; i++)
				Permissions.Answered[permissions[i]] = grantResults[i] == global::Android.Content.PM.Permission.Granted ? PermissionStatus.Granted : PermissionStatus.Denied;
		}

		sealed class Callbacks : Java.Lang.Object, global::Android.App.Application.IActivityLifecycleCallbacks
		{
			public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => _current = activity;
			public void OnActivityStarted(Activity activity) { }
			public void OnActivityResumed(Activity activity) => _current = activity;
			public void OnActivityPaused(Activity activity) { }
			public void OnActivityStopped(Activity activity) { }
			public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
			public void OnActivityDestroyed(Activity activity) { if (_current == activity) _current = null; }
		}
	}

	public enum PermissionStatus { Unknown = 0, Denied = 1, Disabled = 2, Granted = 3, Restricted = 4 }

	public static partial class Permissions
	{
		internal static readonly Dictionary<string, PermissionStatus> Answered = new Dictionary<string, PermissionStatus>();

		public abstract class BasePermission
		{
			public abstract Task<PermissionStatus> CheckStatusAsync();
			public abstract Task<PermissionStatus> RequestAsync();
			public abstract bool ShouldShowRationale();
		}

		/// <summary>
		/// A permission made of Android permissions. The manifest declares them and this device's
		/// user grants them, unless an answer to a request said otherwise.
		/// </summary>
		public class BasePlatformPermission : BasePermission
		{
			public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

			public override Task<PermissionStatus> CheckStatusAsync()
				=> Task.FromResult(RequiredPermissions.Select(p => Answered.TryGetValue(p.androidPermission, out var s) ? s : PermissionStatus.Granted)
					.DefaultIfEmpty(PermissionStatus.Granted).Min());

			public override Task<PermissionStatus> RequestAsync() => CheckStatusAsync();
			public override bool ShouldShowRationale() => false;
		}

		public class Camera : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.CAMERA", true) };
		}

		public class Microphone : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.RECORD_AUDIO", true) };
		}

		public class LocationWhenInUse : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions
				=> new[] { ("android.permission.ACCESS_COARSE_LOCATION", true), ("android.permission.ACCESS_FINE_LOCATION", true) };
		}

		public class ContactsRead : BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.READ_CONTACTS", true) };
		}
	}

	public class Location
	{
		public Location() { }
		public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; Timestamp = DateTimeOffset.UtcNow; }
		public Location(double latitude, double longitude, double altitude) : this(latitude, longitude) { Altitude = altitude; }
		public Location(Location point)
		{
			Latitude = point.Latitude; Longitude = point.Longitude; Altitude = point.Altitude; Accuracy = point.Accuracy;
			Timestamp = point.Timestamp; Speed = point.Speed; Course = point.Course;
		}

		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double? Altitude { get; set; }
		public double? Accuracy { get; set; }
		public double? VerticalAccuracy { get; set; }
		public bool IsFromMockProvider { get; set; }
		public DateTimeOffset Timestamp { get; set; }
		public double? Speed { get; set; }
		public double? Course { get; set; }
		public override string ToString() => $"Latitude: {Latitude}, Longitude: {Longitude}, Altitude: {Altitude}";
	}

	public class Placemark
	{
		public Location Location { get; set; }
		public string CountryCode { get; set; }
		public string CountryName { get; set; }
		public string AdminArea { get; set; }
		public string Locality { get; set; }
		public string Thoroughfare { get; set; }
		public string SubThoroughfare { get; set; }
		public string PostalCode { get; set; }
	}

	public class AppAction
	{
		public AppAction(string id, string title, string subtitle = null, string icon = null) { Id = id; Title = title; Subtitle = subtitle; Icon = icon; }
		public string Id { get; }
		public string Title { get; }
		public string Subtitle { get; }
		public string Icon { get; }
	}

	public class AppActionEventArgs : EventArgs
	{
		public AppActionEventArgs(AppAction appAction) { AppAction = appAction; }
		public AppAction AppAction { get; }
	}

	/// <summary>The launcher's shortcuts to the app: the ones set last; a tap on one raises OnAppAction.</summary>
	public static class AppActions
	{
		static AppAction[] _actions = new AppAction[0];
		public static event EventHandler<AppActionEventArgs> OnAppAction;
		public static Task SetAsync(params AppAction[] actions) { _actions = actions; return Task.CompletedTask; }

		/// <summary>The device's side: the user taps the launcher's shortcut with this id (false when the app set none such).</summary>
		public static bool Tap(string id)
		{
			var action = _actions.FirstOrDefault(a => a.Id == id);
			if (action != null)
				OnAppAction?.Invoke(null, new AppActionEventArgs(action));
			return action != null;
		}
	}

	public class FeatureNotSupportedException : NotSupportedException
	{
		public FeatureNotSupportedException() { }
		public FeatureNotSupportedException(string message) : base(message) { }
	}

	/// <summary>A feature the device has but the user turned off (such as location).</summary>
	public class FeatureNotEnabledException : InvalidOperationException
	{
		public FeatureNotEnabledException() { }
		public FeatureNotEnabledException(string message) : base(message) { }
	}

	public static class Launcher
	{
		public static Task OpenAsync(Uri uri)
		{
			global::Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())) { Flags = ActivityFlags.NewTask });
			return Task.CompletedTask;
		}
	}

	public static class Map
	{
		public static Task OpenAsync(Location location)
			=> Launcher.OpenAsync(new Uri(FormattableString.Invariant($"geo:{location.Latitude},{location.Longitude}?q={location.Latitude},{location.Longitude}")));

		/// <summary>A route opens as a navigation link; a place opens as a geo link under its name.</summary>
		public static Task OpenAsync(Location location, MapLaunchOptions options)
		{
			if (options?.NavigationMode > NavigationMode.None)
				return Launcher.OpenAsync(new Uri(FormattableString.Invariant($"google.navigation:q={location.Latitude},{location.Longitude}&mode={options.NavigationMode.ToString().ToLowerInvariant()[0]}")));
			var name = string.IsNullOrEmpty(options?.Name) ? "" : "(" + Uri.EscapeDataString(options.Name) + ")";
			return Launcher.OpenAsync(new Uri(FormattableString.Invariant($"geo:{location.Latitude},{location.Longitude}?q={location.Latitude},{location.Longitude}") + name));
		}
	}

	public enum NavigationMode { None = 0, Default = 1, Bicycling = 2, Driving = 3, Transit = 4, Walking = 5 }

	public class MapLaunchOptions
	{
		public string Name { get; set; }
		public NavigationMode NavigationMode { get; set; }
	}

	public static class DeviceInfo
	{
		public static string Manufacturer => Build.Manufacturer;
		public static string VersionString => Build.VERSION.Release;
	}

	public static class DeviceDisplay
	{
		/// <summary>Keeps the screen on through the current activity's window flag.</summary>
		public static bool KeepScreenOn
		{
			get => Platform.CurrentActivity?.Window.Attributes.Flags.HasFlag(global::Android.Views.WindowManagerFlags.KeepScreenOn) ?? false;
			set
			{
				var w = Platform.CurrentActivity?.Window;
				if (w == null) return;
				if (value) w.AddFlags(global::Android.Views.WindowManagerFlags.KeepScreenOn); else w.ClearFlags(global::Android.Views.WindowManagerFlags.KeepScreenOn);
			}
		}
	}

	public enum SensorSpeed { Default = 0, UI = 1, Game = 2, Fastest = 3 }

	/// <summary>This device has an accelerometer that is never shaken: monitoring starts and stops, no shake comes.</summary>
	public static class Accelerometer
	{
		public static bool IsMonitoring { get; private set; }
		public static void Start(SensorSpeed speed) => IsMonitoring = true;
		public static void Stop() => IsMonitoring = false;
		public static event EventHandler ShakeDetected;
	}

	[Flags]
	public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

	public enum ConnectionProfile { Unknown = 0, Bluetooth = 1, Cellular = 2, Ethernet = 3, WiFi = 4 }

	public class ConnectivityChangedEventArgs : EventArgs
	{
		public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles) { NetworkAccess = access; ConnectionProfiles = connectionProfiles; }
		public NetworkAccess NetworkAccess { get; }
		public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
	}

	/// <summary>This device is online over Wi-Fi unless a run takes it offline (no change is announced).</summary>
	public static class Connectivity
	{
		public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
		public static IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
		public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
	}

	public class PickOptions
	{
		public string PickerTitle { get; set; }
	}

	public class FileResult
	{
		public FileResult(string fullPath) { FullPath = fullPath; FileName = Path.GetFileName(fullPath); }
		public string FullPath { get; }
		public string FileName { get; }
		public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
	}

	/// <summary>The user picks the files of this device put in Picks (one pick each); with none there, picking ends as a cancel does.</summary>
	public static class FilePicker
	{
		public static readonly System.Collections.Concurrent.ConcurrentQueue<string[]> Picks = new System.Collections.Concurrent.ConcurrentQueue<string[]>();

		public static async Task<FileResult> PickAsync(PickOptions options = null) => (await PickMultipleAsync(options))?.FirstOrDefault();
		public static Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null)
			=> Task.FromResult(Picks.TryDequeue(out var paths) ? paths.Select(x => new FileResult(x)) : null);
	}
	/// <summary>Shares through a send intent the host sees in Application.StartedIntents.</summary>
	public static class Share
	{
		public static Task RequestAsync(ShareTextRequest request)
		{
			var intent = new Intent(Intent.ActionSend) { Type = "text/plain", Flags = ActivityFlags.NewTask }.PutExtra(Intent.ExtraText, request.Text);
			global::Android.App.Application.Context.StartActivity(intent);
			return Task.CompletedTask;
		}

		public static Task RequestAsync(ShareFileRequest request)
		{
			var intent = new Intent(Intent.ActionSend) { Type = request.File.ContentType, Flags = ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission }
				.PutExtra(Intent.ExtraStream, global::Android.Net.Uri.Parse("file://" + request.File.FullPath));
			global::Android.App.Application.Context.StartActivity(intent);
			return Task.CompletedTask;
		}
	}

	public class ShareTextRequest
	{
		public string Text { get; set; }
	}

	public class ShareFileRequest
	{
		public ShareFile File { get; set; }
	}

	public class ShareFile
	{
		public ShareFile(string fullPath) { FullPath = fullPath; }
		public string FullPath { get; }
		public string ContentType => "application/octet-stream";
	}

	public enum GeolocationAccuracy { Default = 0, Lowest = 1, Low = 2, Medium = 3, High = 4, Best = 5 }

	public class GeolocationRequest
	{
		public GeolocationRequest(GeolocationAccuracy accuracy) { DesiredAccuracy = accuracy; }
		public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { DesiredAccuracy = accuracy; Timeout = timeout; }
		public GeolocationAccuracy DesiredAccuracy { get; set; }
		public TimeSpan Timeout { get; set; }
	}

	/// <summary>This device has no location provider: there is never a fix.</summary>
	public static class Geolocation
	{
		public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult<Location>(null);
		public static Task<Location> GetLocationAsync(GeolocationRequest request, System.Threading.CancellationToken cancelToken) => Task.FromResult<Location>(null);
	}

	/// <summary>No geocoding service on the host: nothing is found.</summary>
	public static class Geocoding
	{
		public static Task<IEnumerable<Location>> GetLocationsAsync(string address) => Task.FromResult(Enumerable.Empty<Location>());
		public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location) => Task.FromResult(Enumerable.Empty<Placemark>());
	}

	public static class AppInfo
	{
		/// <summary>Opens the app's page in the system settings.</summary>
		public static void ShowSettingsUI()
		{
			var context = global::Android.App.Application.Context;
			context.StartActivity(new Intent("android.settings.APPLICATION_DETAILS_SETTINGS", global::Android.Net.Uri.Parse("package:" + context.PackageName)) { Flags = ActivityFlags.NewTask });
		}
	}
}
