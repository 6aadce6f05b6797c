// Stands in for the Android host: Android.App and Android.Content (contexts, the application,
// activities and their lifecycle, services, receivers, intents, shared preferences, system
// services), the manifest attributes, and the home screen's widgets (Android.Appwidget, the
// RemoteViews they are drawn with). Files live under the data folder the host sets with
// Application.DataDirectory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, Append = 32768, MultiProcess = 4 }

	[Flags]
	public enum ActivityFlags { GrantReadUriPermission = 1, NewTask = 268435456, ClearTop = 67108864, SingleTop = 536870912, LaunchedFromHistory = 1048576, ClearTask = 32768 }

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public interface IDialogInterface : IJavaObject
	{
		void Cancel();
		void Dismiss();
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick(IDialogInterface dialog, int which);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public abstract partial class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string ClipboardService = "clipboard";
		public const string DownloadService = "download";
		public const string WindowService = "window";
		public const string InputMethodService = "input_method";
		public const string VibratorService = "vibrator";
		public const string AudioService = "audio";
		public const string WifiService = "wifi";

		protected Context() { }
		protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		public abstract Context ApplicationContext { get; }
		public abstract string PackageName { get; }
		public abstract PackageManager PackageManager { get; }
		public abstract ApplicationInfo ApplicationInfo { get; }
		public abstract Resources Resources { get; }
		public abstract AssetManager Assets { get; }
		public abstract Resources.Theme Theme { get; }
		public abstract Java.IO.File FilesDir { get; }
		public abstract Java.IO.File CacheDir { get; }
		public abstract Java.Lang.Object GetSystemService(string name);
		public abstract void StartActivity(Intent intent);
		/// <summary>A broadcast reaches the receivers declared for its action (only the one it names, where it names one).</summary>
		public virtual void SendBroadcast(Intent intent) => BroadcastReceiver.Deliver(intent);
		public abstract ComponentName StartService(Intent service);
		public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
		public abstract Stream OpenFileInput(string name);
		public abstract Stream OpenFileOutput(string name, FileCreationMode mode);
		public abstract Java.IO.File GetFileStreamPath(string name);
		public abstract bool DeleteFile(string name);
		public string GetString(int resId) => Resources.GetString(resId);
	}

	/// <summary>Forwards to a base context; with none set, to the application's files and services.</summary>
	public class ContextWrapper : Context
	{
		Context _base;

		public ContextWrapper(Context @base) { _base = @base; }
		protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		public Context BaseContext => _base;
		protected void AttachBaseContext(Context @base) => _base = @base;

		Context Target => _base ?? (this is Android.App.Application ? null : Android.App.Application.Context);

		public override Context ApplicationContext => Target?.ApplicationContext ?? this;
		public override string PackageName => Target?.PackageName ?? Android.App.Application.PackageNameValue;
		public override PackageManager PackageManager => Target?.PackageManager ?? Android.App.Application.Packages;
		public override ApplicationInfo ApplicationInfo => Target?.ApplicationInfo ?? new ApplicationInfo(PackageName);
		public override Resources Resources => Target?.Resources ?? Resources.System;
		public override AssetManager Assets => Target?.Assets ?? AssetManager.App;
		public override Resources.Theme Theme => Target?.Theme ?? Resources.NewTheme();
		public override Java.IO.File FilesDir => Target?.FilesDir ?? Folder("files");
		public override Java.IO.File CacheDir => Target?.CacheDir ?? Folder("cache");
		public override Java.Lang.Object GetSystemService(string name) => Target?.GetSystemService(name) ?? Android.App.Application.SystemService(name);
		public override void StartActivity(Intent intent) { if (Target != null) Target.StartActivity(intent); else Android.App.Application.Started.Add(intent); }
		public override ComponentName StartService(Intent service) { if (Target != null) return Target.StartService(service); Android.App.Application.Started.Add(service); return service.Component; }

		public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
			=> Target?.GetSharedPreferences(name, mode) ?? SharedPreferences.Open(Path.Combine(Folder("shared_prefs").AbsolutePath, name + ".xml"));

		public override Stream OpenFileInput(string name)
		{
			if (Target != null)
				return Target.OpenFileInput(name);
			var path = Path.Combine(FilesDir.AbsolutePath, name);
			if (!System.IO.File.Exists(path))
				throw new Java.IO.FileNotFoundException(path + " (No such file or directory)");
			return new FileStream(path, FileMode.Open, FileAccess.Read);
		}

		public override Stream OpenFileOutput(string name, FileCreationMode mode)
			=> Target?.OpenFileOutput(name, mode) ?? new FileStream(Path.Combine(FilesDir.AbsolutePath, name), mode.HasFlag(FileCreationMode.Append) ? FileMode.Append : FileMode.Create, FileAccess.Write);

		public override Java.IO.File GetFileStreamPath(string name) => Target?.GetFileStreamPath(name) ?? new Java.IO.File(FilesDir, name);

		public override bool DeleteFile(string name)
		{
			if (Target != null)
				return Target.DeleteFile(name);
			var path = Path.Combine(FilesDir.AbsolutePath, name);
			if (!System.IO.File.Exists(path))
				return false;
			System.IO.File.Delete(path);
			return true;
		}

		static Java.IO.File Folder(string name)
		{
			var f = new Java.IO.File(Path.Combine(Android.App.Application.DataDirectory, name));
			f.Mkdirs();
			return f;
		}
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public ComponentName(Context pkg, Type cls) : this(pkg.PackageName, cls.FullName) { }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	/// <summary>An intent: action, data, flags, component and extras.</summary>
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string CategoryHome = "android.intent.category.HOME";
		public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
		public const string ExtraKeyEvent = "android.intent.extra.KEY_EVENT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		Bundle _extras;

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent(Context context, Type type) { Component = new ComponentName(context, type); }
		public Intent(Intent other)
		{
			Action = other.Action; Data = other.Data; Flags = other.Flags; Component = other.Component; Type = other.Type;
			_extras = other._extras == null ? null : new Bundle(other._extras);
			foreach (var c in other.Categories) Categories.Add(c);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString();
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; set; }

		/// <summary>A copy of the extras, as on a device; null when there are none.</summary>
		public Bundle Extras => _extras == null ? null : new Bundle(_extras);

		Bundle Own => _extras ?? (_extras = new Bundle());

		public string Package { get; set; }
		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetPackage(string package) { Package = package; return this; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetComponent(ComponentName component) { Component = component; return this; }
		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public System.Collections.Generic.ICollection<string> Categories { get; } = new System.Collections.Generic.List<string>();
		public Intent AddCategory(string category) { Categories.Add(category); return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtras(Bundle extras) { Own.PutAll(extras); return this; }
		public Intent PutExtra(string name, string value) { Own.PutString(name, value); return this; }
		public Intent PutExtra(string name, bool value) { Own.PutBoolean(name, value); return this; }
		public Intent PutExtra(string name, int value) { Own.PutInt(name, value); return this; }
		public Intent PutExtra(string name, IParcelable value) { Own.PutParcelable(name, value); return this; }
		public Intent PutExtra(string name, int[] value) { Own.PutIntArray(name, value); return this; }
		public string GetStringExtra(string name) => _extras?.GetString(name);
		public bool GetBooleanExtra(string name, bool defaultValue) => _extras?.GetBoolean(name, defaultValue) ?? defaultValue;
		public int GetIntExtra(string name, int defaultValue) => _extras?.GetInt(name, defaultValue) ?? defaultValue;
		public bool HasExtra(string name) => _extras?.ContainsKey(name) ?? false;
		public void RemoveExtra(string name) => _extras?.Remove(name);
		public Java.Lang.Object GetParcelableExtra(string name) => _extras?.GetParcelable(name);
		public int[] GetIntArrayExtra(string name) => _extras?.GetIntArray(name);

		public bool FilterEquals(Intent other)
			=> other != null && Action == other.Action && Equals(Data?.ToString(), other.Data?.ToString()) && Type == other.Type
			   && Component?.ClassName == other.Component?.ClassName;
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		static readonly List<(string Action, Type Receiver)> Declared = new List<(string, Type)>();

		/// <summary>The host declares the app's receivers by their intent filters' actions, as the system reads the manifest.</summary>
		public static void Declare(string action, Type receiver) { lock (Declared) Declared.Add((action, receiver)); }

		/// <summary>Each receiver the broadcast is for gets it in a new instance on the UI loop, as the system runs a manifest receiver.</summary>
		internal static void Deliver(Intent intent)
		{
			Type[] to;
			lock (Declared)
				to = Declared.Where(d => d.Action == intent.Action && (intent.Component == null || intent.Component.ClassName == d.Receiver.FullName)).Select(d => d.Receiver).ToArray();
			foreach (var receiver in to)
				new Handler(Looper.MainLooper).Post(() => ((BroadcastReceiver)Activator.CreateInstance(receiver)).OnReceive(Android.App.Application.Context, new Intent(intent)));
		}

		public abstract void OnReceive(Context context, Intent intent);
	}

	public class ClipboardManager : Java.Lang.Object
	{
		public string Text { get; set; }
		public bool HasText => !string.IsNullOrEmpty(Text);
	}

	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id) => Android.Net.Uri.Parse(contentUri + "/" + id);
	}

	public interface ISharedPreferences : IJavaObject
	{
		bool Contains(string key);
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		bool Commit();
		void Apply();
	}

	/// <summary>Shared preferences kept in an XML file, one instance per file.</summary>
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> Open_ = new Dictionary<string, SharedPreferences>();
		readonly string _path;
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		SharedPreferences(string path)
		{
			_path = path;
			if (!System.IO.File.Exists(path))
				return;
			foreach (var e in XDocument.Load(path).Root.Elements())
			{
				var key = (string)e.Attribute("name");
				var v = (string)e.Attribute("value");
				_values[key] = e.Name.LocalName switch
				{
					"boolean" => bool.Parse(v),
					"int" => int.Parse(v),
					"long" => long.Parse(v),
					_ => e.Value,
				};
			}
		}

		public static SharedPreferences Open(string path)
		{
			lock (Open_)
				return Open_.TryGetValue(path, out var p) ? p : Open_[path] = new SharedPreferences(path);
		}

		T Get<T>(string key, T defValue) { lock (_values) return _values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
		public bool Contains(string key) { lock (_values) return _values.ContainsKey(key); }
		public string GetString(string key, string defValue) => Get(key, defValue);
		public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
		public int GetInt(string key, int defValue) => Get(key, defValue);
		public long GetLong(string key, long defValue) => Get(key, defValue);
		public ISharedPreferencesEditor Edit() => new Editor(this);

		void Save()
		{
			XElement root;
			lock (_values)
				root = new XElement("map", _values.Select(kv => kv.Value is string s
					? new XElement("string", new XAttribute("name", kv.Key), s)
					: new XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : "long",
						new XAttribute("name", kv.Key), new XAttribute("value", kv.Value.ToString().ToLowerInvariant()))));
			Directory.CreateDirectory(Path.GetDirectoryName(_path));
			new XDocument(root).Save(_path);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences _owner;
			readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
			bool _clear;
			public Editor(SharedPreferences owner) { _owner = owner; }
			ISharedPreferencesEditor Put(string key, object value) { _changes[key] = value; return this; }
			public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
			public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
			public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
			public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
			public ISharedPreferencesEditor Remove(string key) => Put(key, null);
			public ISharedPreferencesEditor Clear() { _clear = true; return this; }

			public bool Commit()
			{
				lock (_owner._values)
				{
					if (_clear)
						_owner._values.Clear();
					foreach (var kv in _changes)
						if (kv.Value == null) _owner._values.Remove(kv.Key); else _owner._values[kv.Key] = kv.Value;
				}
				_owner.Save();
				return true;
			}

			public void Apply() => Commit();
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1, MetaData = 128, Signatures = 64, MatchDefaultOnly = 65536 }

	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, UiMode = 512, ColorMode = 16384, KeyboardHidden = 32, SmallestScreenSize = 2048, ScreenLayout = 256, Locale = 4, Keyboard = 16 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Sensor = 4, SensorPortrait = 7, UserPortrait = 13, FullSensor = 10 }

	public class Signature : Java.Lang.Object
	{
		readonly byte[] _bytes;
		public Signature(byte[] bytes) { _bytes = bytes; }
		public string ToCharsString() => string.Concat(_bytes.Select(b => b.ToString("x2")));
		public byte[] ToByteArray() => (byte[])_bytes.Clone();
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public long LongVersionCode { get; set; }
		/// <summary>No signing certificate: this host installs no signed package.</summary>
		public IList<Signature> Signatures { get; set; } = new List<Signature>();
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public ApplicationInfo(string packageName) { PackageName = packageName; }
		public string PackageName { get; }
		/// <summary>The launcher icon's resource id; 0: this host has no resources.</summary>
		public int Icon { get; set; }
		public Java.Lang.ICharSequence LoadLabel(PackageManager pm) => new Java.Lang.String(Android.App.Application.Label);
	}

	public class ResolveInfo : Java.Lang.Object { }

	/// <summary>Knows this one installed package and no other.</summary>
	public class PackageManager : Java.Lang.Object
	{
		public const string FeatureCamera = "android.hardware.camera";
		public const string FeatureCameraFront = "android.hardware.camera.front";
		public const string FeatureTelephony = "android.hardware.telephony";

		/// <summary>This device has a back and a front camera (they deliver no picture) and no telephony.</summary>
		public bool HasSystemFeature(string name) => name == FeatureCamera || name == FeatureCameraFront;

		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (packageName != Android.App.Application.PackageNameValue)
				throw new NameNotFoundException(packageName);
			return new PackageInfo { PackageName = packageName, VersionName = Android.App.Application.VersionName, LongVersionCode = Android.App.Application.VersionCode };
		}

		public ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags)
			=> intent.Component?.PackageName == Android.App.Application.PackageNameValue ? new ResolveInfo() : null;

		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException(string name) : base(name) { }
		}
	}
}

namespace Android.App
{
	using Context = Android.Content.Context;

	/// <summary>
	/// The application. The host sets <see cref="DataDirectory"/> (the device's data folder) before
	/// creating it, creates it and calls <see cref="OnCreate"/>, as the system does once per process.
	/// </summary>
	public class Application : ContextWrapper
	{
		static Application _current;
		static string _dataDirectory;
		internal static readonly string PackageNameValue = "ru.dorvato.telletix";
		internal static string Label = "TelleTix";
		internal static string VersionName = "1.0";
		internal static long VersionCode = 1;
		internal static readonly PackageManager Packages = new PackageManager();
		internal static readonly List<Intent> Started = new List<Intent>();
		static readonly Dictionary<string, Java.Lang.Object> Services = new Dictionary<string, Java.Lang.Object>();
		readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

		public Application() : base(null) { _current = this; }
		public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { _current = this; }

		/// <summary>The device's data folder: files/, cache/ and shared_prefs/ live under it.</summary>
		public static string DataDirectory
		{
			get => _dataDirectory ?? (_dataDirectory = Path.Combine(Path.GetTempPath(), "telletix-device"));
			set => _dataDirectory = value;
		}

		/// <summary>The running application's context.</summary>
		public static Context Context => _current ?? new Application();

		/// <summary>Intents handed to StartActivity/StartService, in order, for the host to act on.</summary>
		public static IReadOnlyList<Intent> StartedIntents => Started;

		public override Context ApplicationContext => this;

		public virtual void OnCreate() { }
		public virtual void OnTerminate() { }
		public virtual void OnLowMemory() { }

		public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (_callbacks) _callbacks.Add(callback); }
		public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (_callbacks) _callbacks.Remove(callback); }

		internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
		{
			IActivityLifecycleCallbacks[] list;
			lock (_callbacks) list = _callbacks.ToArray();
			foreach (var c in list) call(c);
		}

		internal static Java.Lang.Object SystemService(string name)
		{
			lock (Services)
			{
				if (Services.TryGetValue(name, out var s))
					return s;
				s = name switch
				{
					Context.NotificationService => new NotificationManager(),
					Context.ClipboardService => new ClipboardManager(),
					Context.DownloadService => new DownloadManager(),
					Context.AudioService => new Android.Media.AudioManager(),
					_ => null,
				};
				if (s != null)
					Services[name] = s;
				return s;
			}
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated(Activity activity, Bundle savedInstanceState);
			void OnActivityStarted(Activity activity);
			void OnActivityResumed(Activity activity);
			void OnActivityPaused(Activity activity);
			void OnActivityStopped(Activity activity);
			void OnActivitySaveInstanceState(Activity activity, Bundle outState);
			void OnActivityDestroyed(Activity activity);
		}
	}

	public abstract class Service : ContextWrapper
	{
		protected Service() : base(Application.Context) { }
		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { AttachBaseContext(Application.Context); }
		public virtual void OnCreate() { }
		public virtual void OnDestroy() { }
	}

	/// <summary>
	/// An activity. Its lifecycle methods do what the system does at each step (tell the
	/// application's lifecycle callbacks) and nothing more; the host calls them in order through
	/// <see cref="Instrumentation"/>.
	/// </summary>
	public class Activity : ContextThemeWrapper
	{
		public Activity() : base(Application.Context) { }
		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { AttachBaseContext(Application.Context); }

		Application App => ApplicationContext as Application;

		public Intent Intent { get; set; }
		public Window Window { get; } = new Window();
		public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
		public ActionBar ActionBar => null;
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }
		public Application Application => App;

		protected virtual void OnCreate(Bundle savedInstanceState) => App?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
		protected virtual void OnStart() => App?.Dispatch(c => c.OnActivityStarted(this));
		protected virtual void OnRestart() { }
		protected virtual void OnResume() => App?.Dispatch(c => c.OnActivityResumed(this));
		protected virtual void OnPause() => App?.Dispatch(c => c.OnActivityPaused(this));
		protected virtual void OnStop() => App?.Dispatch(c => c.OnActivityStopped(this));
		protected virtual void OnDestroy() { IsDestroyed = true; App?.Dispatch(c => c.OnActivityDestroyed(this)); }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
		public virtual bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e) => false;

		/// <summary>Back leaves the activity, as on a device.</summary>
		public virtual void OnBackPressed() => Finish();

		public virtual void Finish() { IsFinishing = true; Finished?.Invoke(this, EventArgs.Empty); }

		/// <summary>Raised as the activity finishes, for the system to bring back the one it covered.</summary>
		public event EventHandler Finished;

		/// <summary>The result the activity hands back to whoever started it for one, once it finishes.</summary>
		public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
		public Result ResultCode { get; private set; } = Result.Canceled;
		public Intent ResultData { get; private set; }

		public void RunOnUiThread(Action action)
		{
			if (Looper.MainLooper.IsCurrentThread) action();
			else new Handler(Looper.MainLooper).Post(action);
		}

		internal void PerformCreate(Bundle b) => OnCreate(b);
		internal void PerformStart() => OnStart();
		internal void PerformRestart() => OnRestart();
		internal void PerformResume() => OnResume();
		internal void PerformPause() => OnPause();
		internal void PerformStop() => OnStop();
		internal void PerformDestroy() => OnDestroy();
		internal void PerformNewIntent(Intent i) => OnNewIntent(i);
		internal void PerformActivityResult(int req, Result res, Intent data) => OnActivityResult(req, res, data);
	}

	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public class ActionBar : Java.Lang.Object
	{
		public virtual void Hide() { }
		public virtual void Show() { }
	}

	/// <summary>Calls an activity's lifecycle methods, as the system's instrumentation does.</summary>
	public class Instrumentation : Java.Lang.Object
	{
		public void CallApplicationOnCreate(Application app) => app.OnCreate();
		public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
		public void CallActivityOnStart(Activity activity) => activity.PerformStart();
		public void CallActivityOnRestart(Activity activity) => activity.PerformRestart();
		public void CallActivityOnResume(Activity activity) => activity.PerformResume();
		public void CallActivityOnPause(Activity activity) => activity.PerformPause();
		public void CallActivityOnStop(Activity activity) => activity.PerformStop();
		public void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();
		public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog(Context context) { Context = context; }
		public Context Context { get; }
		public Window Window { get; } = new Window();
		public bool IsShowing { get; private set; }
		public event EventHandler ShowEvent;
		public event EventHandler DismissEvent;
		static readonly List<Dialog> Open = new List<Dialog>();

		/// <summary>The dialogs on the screen, oldest first.</summary>
		public static IReadOnlyList<Dialog> Showing { get { lock (Open) return Open.ToArray(); } }

		public virtual void Show() { lock (Open) if (!Open.Contains(this)) Open.Add(this); IsShowing = true; ShowEvent?.Invoke(this, EventArgs.Empty); }
		public virtual void Dismiss() { if (!IsShowing) return; lock (Open) Open.Remove(this); IsShowing = false; DismissEvent?.Invoke(this, EventArgs.Empty); }
		public void Cancel() => Dismiss();
		public View FindViewById(int id) => null;
	}

	public class AlertDialog : Dialog
	{
		internal readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
		readonly Dictionary<int, Android.Widget.Button> _buttonViews = new Dictionary<int, Android.Widget.Button>();

		public AlertDialog(Context context) : base(context) { }

		public Java.Lang.ICharSequence Title { get; set; }
		public Java.Lang.ICharSequence[] Items { get; set; }
		/// <summary>The dialog's own content view (a prompt's text field).</summary>
		public Android.Views.View View { get; set; }
		internal EventHandler<DialogClickEventArgs> ItemClick;

		public Android.Widget.Button GetButton(int whichButton)
		{
			if (!Buttons.TryGetValue(whichButton, out var b))
				return null;
			return _buttonViews.TryGetValue(whichButton, out var v) ? v : _buttonViews[whichButton] = new Android.Widget.Button(Context) { Text = b.text };
		}

		public void SetButton(int whichButton, string text, IDialogInterfaceOnClickListener listener)
			=> Buttons[whichButton] = (text, (s, e) => listener?.OnClick(this, e.Which));

		/// <summary>Taps a list item as a user would: runs the list's handler and closes the dialog.</summary>
		public void PerformItemClick(int which)
		{
			ItemClick?.Invoke(this, new DialogClickEventArgs(which));
			Dismiss();
		}

		/// <summary>Clicks a button as a user would: runs its handler and closes the dialog.</summary>
		public void PerformClick(int whichButton)
		{
			if (Buttons.TryGetValue(whichButton, out var b))
				b.handler?.Invoke(this, new DialogClickEventArgs(whichButton));
			Dismiss();
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog _dialog;
			public Builder(Context context) { _dialog = new AlertDialog(context); }
			public Builder SetTitle(Java.Lang.ICharSequence title) { _dialog.Title = title; return this; }
			public Builder SetTitle(string title) => SetTitle(new Java.Lang.String(title));
			public Builder SetItems(Java.Lang.ICharSequence[] items, EventHandler<DialogClickEventArgs> handler) { _dialog.Items = items; _dialog.ItemClick = handler; return this; }
			public Builder SetView(Android.Views.View view) { _dialog.View = view; return this; }
			public Builder SetAdapter(Android.Widget.IListAdapter adapter, EventHandler<DialogClickEventArgs> handler) { _dialog.ItemClick = handler; return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.Buttons[(int)DialogButtonType.Negative] = (text, handler); return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.Buttons[(int)DialogButtonType.Positive] = (text, handler); return this; }
			public AlertDialog Create() => _dialog;
		}
	}

	public class DatePickerDialog : AlertDialog, IDialogInterfaceOnClickListener
	{
		public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
		{
			DateSet = callBack;
			Year = year; Month = monthOfYear; Day = dayOfMonth;
		}

		public int Year { get; private set; }
		public int Month { get; private set; }
		public int Day { get; private set; }
		readonly EventHandler<DateSetEventArgs> DateSet;

		public void UpdateDate(int year, int month, int day) { Year = year; Month = month; Day = day; }

		public void OnClick(IDialogInterface dialog, int which)
		{
			if (which == (int)DialogButtonType.Positive)
				DateSet?.Invoke(this, new DateSetEventArgs(Year, Month, Day));
			Dismiss();
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs(int year, int month, int day) { Date = new DateTime(year, month + 1, day); }
			public DateTime Date { get; }
		}
	}

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 134217728, Immutable = 67108864, OneShot = 1073741824, CancelCurrent = 268435456 }

	public sealed class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Intent intent) { Intent = intent; }
		public Intent Intent { get; }
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(new Intent(intent));
	}

	public enum NotificationImportance { Default = 3, High = 4, Low = 2 }
	public enum NotificationPriority { Default = 0, High = 1, Low = -1, Max = 2 }
	public enum NotificationVisibility { Private = 0, Public = 1, Secret = -1 }

	[Flags]
	public enum NotificationFlags { AutoCancel = 16 }

	public class Notification : Java.Lang.Object
	{
		public NotificationFlags Flags { get; set; }
		public string ChannelId { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public string Group { get; set; }
		public PendingIntent ContentIntent { get; set; }
		public int Number { get; set; }
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) { Id = id; Name = name?.ToString(); Importance = importance; }
		public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public int LightColor { get; set; }
		public NotificationVisibility LockscreenVisibility { get; set; }
		public Android.Net.Uri Sound { get; private set; }
		public bool ShowBadge { get; private set; }
		public bool LightsEnabled { get; private set; }
		public bool VibrationEnabled { get; private set; }
		public long[] VibrationPattern { get; private set; }
		public void SetShowBadge(bool showBadge) => ShowBadge = showBadge;
		public void EnableLights(bool lights) => LightsEnabled = lights;
		public void EnableVibration(bool vibration) => VibrationEnabled = vibration;
		public void SetVibrationPattern(long[] pattern) => VibrationPattern = pattern;
		public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) => Sound = sound;
	}

	/// <summary>Keeps the posted notifications and the channels, as the status bar would show them.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		readonly Dictionary<int, Notification> _active = new Dictionary<int, Notification>();
		readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

		public IReadOnlyDictionary<string, NotificationChannel> Channels => _channels;
		public void CreateNotificationChannel(NotificationChannel channel) { lock (_channels) _channels[channel.Id] = channel; }
		public void DeleteNotificationChannel(string channelId) { lock (_channels) _channels.Remove(channelId); }
		public void Notify(int id, Notification notification) { lock (_active) _active[id] = notification; }
		public void Cancel(int id) { lock (_active) _active.Remove(id); }
		public void CancelAll() { lock (_active) _active.Clear(); }

		public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications()
		{
			lock (_active)
				return _active.Select(kv => new Android.Service.Notification.StatusBarNotification(kv.Key, kv.Value)).ToArray();
		}

		protected override void Dispose(bool disposing) { }
	}

	public enum DownloadVisibility { Visible = 0, VisibleNotifyCompleted = 1, Hidden = 2 }

	/// <summary>Keeps the queued downloads; this host has no download service to fetch them.</summary>
	public class DownloadManager : Java.Lang.Object
	{
		readonly List<Request> _queue = new List<Request>();
		public IReadOnlyList<Request> Queue => _queue;
		public long Enqueue(Request request) { lock (_queue) { _queue.Add(request); return _queue.Count; } }
		protected override void Dispose(bool disposing) { }

		public class Request : Java.Lang.Object
		{
			public Request(Android.Net.Uri uri) { Uri = uri; }
			public Android.Net.Uri Uri { get; }
			public string Title { get; private set; }
			public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();
			public string Destination { get; private set; }
			public DownloadVisibility Visibility { get; private set; }
			public Request SetTitle(string title) { Title = title; return this; }
			public Request AddRequestHeader(string header, string value) { Headers[header] = value; return this; }
			public Request SetNotificationVisibility(DownloadVisibility visibility) { Visibility = visibility; return this; }
			public Request SetDestinationInExternalPublicDir(string dirType, string subPath) { Destination = Path.Combine(dirType, subPath); return this; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
		public bool MainLauncher { get; set; }
		public bool Exported { get; set; }
		public bool HardwareAccelerated { get; set; }
		public bool AutoRemoveFromRecents { get; set; }
		public bool NoHistory { get; set; }
		public bool ResizeableActivity { get; set; }
		public string TaskAffinity { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Debuggable { get; set; }
		public bool ResizeableActivity { get; set; }
		public string Name { get; set; }
		public bool HardwareAccelerated { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool AllowBackup { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Exported { get; set; }
		public bool Enabled { get; set; }
		public string Permission { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute(string name) { Name = name; }
		public string Name { get; }
		public string Resource { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
		public string DataMimeType { get; set; }
		public int Priority { get; set; }
	}
}

namespace Android.Service.Notification
{
	public class StatusBarNotification : Java.Lang.Object
	{
		public StatusBarNotification(int id, Android.App.Notification notification) { Id = id; Notification = notification; }
		public int Id { get; }
		public Android.App.Notification Notification { get; }
		public string GroupKey => Notification?.Group;
	}
}

namespace Android.Content
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Label { get; set; }
	}
}

namespace Android.Appwidget
{
	/// <summary>
	/// The home screen's widget host: the widgets placed on it, each bound to its provider, and
	/// the views each one was drawn with last.
	/// </summary>
	public sealed class AppWidgetManager : Java.Lang.Object
	{
		public const string ActionAppwidgetConfigure = "android.appwidget.action.APPWIDGET_CONFIGURE";
		public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
		public const string ExtraAppwidgetId = "appWidgetId";
		public const string ExtraAppwidgetIds = "appWidgetIds";
		public const string MetaDataAppwidgetProvider = "android.appwidget.provider";
		public const int InvalidAppwidgetId = 0;

		static readonly AppWidgetManager Instance = new AppWidgetManager();
		readonly SortedDictionary<int, ComponentName> _placed = new SortedDictionary<int, ComponentName>();
		readonly Dictionary<int, Android.Widget.RemoteViews> _views = new Dictionary<int, Android.Widget.RemoteViews>();

		public static AppWidgetManager GetInstance(Context context) => Instance;

		public int[] GetAppWidgetIds(ComponentName provider)
		{
			lock (_placed)
				return _placed.Where(p => p.Value.ClassName == provider.ClassName).Select(p => p.Key).ToArray();
		}

		public void UpdateAppWidget(int appWidgetId, Android.Widget.RemoteViews views)
		{
			lock (_placed)
				if (_placed.ContainsKey(appWidgetId))
					_views[appWidgetId] = views;
		}

		/// <summary>The host places a widget: it is bound to its provider, which is asked to draw it.</summary>
		public static void Place(int appWidgetId, ComponentName provider)
		{
			lock (Instance._placed)
				Instance._placed[appWidgetId] = provider;
			Android.App.Application.Context.SendBroadcast(new Intent(ActionAppwidgetUpdate).SetComponent(provider).PutExtra(ExtraAppwidgetIds, new[] { appWidgetId }));
		}

		/// <summary>The host takes a widget off the home screen (its settings were not saved).</summary>
		public static void Remove(int appWidgetId)
		{
			lock (Instance._placed)
			{
				Instance._placed.Remove(appWidgetId);
				Instance._views.Remove(appWidgetId);
			}
		}

		/// <summary>The widgets on the home screen by id, each with the views it was drawn with last (none before its first drawing).</summary>
		public static KeyValuePair<int, Android.Widget.RemoteViews>[] Placed()
		{
			lock (Instance._placed)
				return Instance._placed.Keys.Select(id => new KeyValuePair<int, Android.Widget.RemoteViews>(id, Instance._views.TryGetValue(id, out var v) ? v : null)).ToArray();
		}
	}

	/// <summary>A widget provider: an update broadcast that names widgets has them drawn.</summary>
	public class AppWidgetProvider : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate && intent.GetIntArrayExtra(AppWidgetManager.ExtraAppwidgetIds) is int[] ids && ids.Length > 0)
				OnUpdate(context, AppWidgetManager.GetInstance(context), ids);
		}

		public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
	}
}

namespace Android.Widget
{
	/// <summary>The views of a widget as its provider sets them for the host: texts, int setters (a background) and taps' intents, by view id.</summary>
	public class RemoteViews : Java.Lang.Object
	{
		public RemoteViews(string packageName, int layoutId) { PackageName = packageName; LayoutId = layoutId; }

		public string PackageName { get; }
		public int LayoutId { get; }
		public Dictionary<int, string> Texts { get; } = new Dictionary<int, string>();
		public Dictionary<(int ViewId, string Method), int> Ints { get; } = new Dictionary<(int, string), int>();
		public Dictionary<int, Android.App.PendingIntent> Taps { get; } = new Dictionary<int, Android.App.PendingIntent>();

		public void SetTextViewText(int viewId, string text) => Texts[viewId] = text;
		public void SetInt(int viewId, string methodName, int value) => Ints[(viewId, methodName)] = value;
		public void SetOnClickPendingIntent(int viewId, Android.App.PendingIntent pendingIntent) => Taps[viewId] = pendingIntent;
	}
}
