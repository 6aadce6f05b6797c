// Stands in for the Android host: the AndroidX, Material, Play Core, Firebase and Huawei push
// classes the parts call. This device has no biometric hardware, no store to update from and
// no push connection; push services run when the host hands them a message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public class FragmentManager : Java.Lang.Object { }

	public class FragmentActivity : Android.App.Activity
	{
		public FragmentActivity() { }
		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public FragmentManager SupportFragmentManager { get; } = new FragmentManager();
	}
}

namespace AndroidX.AppCompat.View
{
	public abstract class ActionMode : Java.Lang.Object
	{
		public abstract IMenu Menu { get; }
		public abstract void Finish();

		public interface ICallback : IJavaObject
		{
			bool OnActionItemClicked(ActionMode mode, IMenuItem item);
			bool OnCreateActionMode(ActionMode mode, IMenu menu);
			void OnDestroyActionMode(ActionMode mode);
			bool OnPrepareActionMode(ActionMode mode, IMenu menu);
		}
	}
}

namespace AndroidX.AppCompat.View.Menu
{
	public class MenuItemImpl : Java.Lang.Object, IMenuItem
	{
		internal MenuItemImpl(MenuBuilder menu, int id, string title) { _menu = menu; ItemId = id; TitleFormatted = new Java.Lang.String(title ?? ""); }
		readonly MenuBuilder _menu;
		public int ItemId { get; }
		public Drawable Icon { get; set; }
		public Java.Lang.ICharSequence TitleFormatted { get; }
		public ShowAsAction ShowAsAction { get; private set; }
		public bool IsVisible { get; set; } = true;
		public IMenuItem SetShowAsAction(ShowAsAction actionEnum) { ShowAsAction = actionEnum; return this; }
	}

	/// <summary>A menu; items shown as actions are those set to show as an action.</summary>
	public class MenuBuilder : Java.Lang.Object, IMenu
	{
		readonly List<MenuItemImpl> _items = new List<MenuItemImpl>();
		public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItemImpl(this, itemId, title); _items.Add(i); return i; }
		public IMenuItem FindItem(int id) => _items.FirstOrDefault(x => x.ItemId == id);
		public IMenuItem GetItem(int index) => _items[index];
		public void RemoveItem(int id) => _items.RemoveAll(x => x.ItemId == id);
		public int Size() => _items.Count;
		public IList<MenuItemImpl> VisibleItems => _items.Where(x => x.IsVisible).ToList();
		public IList<MenuItemImpl> ActionItems => VisibleItems.Where(x => x.ShowAsAction != ShowAsAction.Never).ToList();
		public IList<MenuItemImpl> NonActionItems => VisibleItems.Where(x => x.ShowAsAction == ShowAsAction.Never).ToList();
	}

	/// <summary>An action mode over a menu; finishing it tells its callback and its activity.</summary>
	sealed class MenuActionMode : AndroidX.AppCompat.View.ActionMode
	{
		readonly ICallback _callback;
		readonly Action<MenuActionMode> _finished;
		bool _done;
		public MenuActionMode(ICallback callback, Action<MenuActionMode> finished) { _callback = callback; _finished = finished; }
		public override IMenu Menu { get; } = new MenuBuilder();
		public override void Finish()
		{
			if (_done) return;
			_done = true;
			_callback.OnDestroyActionMode(this);
			_finished(this);
		}
	}
}

namespace AndroidX.AppCompat.App
{
	using AndroidX.AppCompat.View.Menu;
	using ActionMode = AndroidX.AppCompat.View.ActionMode;

	public class ActionBar : Java.Lang.Object
	{
		internal ActionBar(Context themedContext) { ThemedContext = themedContext; }
		public Context ThemedContext { get; }
		public void Hide() { }
		public void Show() { }
	}

	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity() { SupportActionBar = new ActionBar(this); }
		protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { SupportActionBar = new ActionBar(this); }

		public ActionBar SupportActionBar { get; }

		/// <summary>Starts an action mode: the callback fills the menu and prepares it; null when it declines.</summary>
		public virtual ActionMode StartSupportActionMode(ActionMode.ICallback callback)
		{
			var mode = new MenuActionMode(callback, OnSupportActionModeFinished);
			if (!callback.OnCreateActionMode(mode, mode.Menu))
				return null;
			callback.OnPrepareActionMode(mode, mode.Menu);
			OnSupportActionModeStarted(mode);
			return mode;
		}

		public virtual void OnSupportActionModeStarted(ActionMode mode) { }
		public virtual void OnSupportActionModeFinished(ActionMode mode) { }
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar(Context context) : base(context) { }
		public IMenu Menu { get; } = new AndroidX.AppCompat.View.Menu.MenuBuilder();
		public Drawable NavigationIcon { get; set; }
		public Drawable OverflowIcon { get; set; }
		public int PopupTheme { get; set; }
		public string Title { get; set; }
	}

	public class AppCompatTextView : Android.Widget.TextView
	{
		public AppCompatTextView(Context context) : base(context) { }
	}

	public class AppCompatButton : Android.Widget.Button
	{
		public AppCompatButton(Context context) : base(context) { }
		protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class AppCompatCheckBox : Android.Widget.CheckBox
	{
		public AppCompatCheckBox(Context context) : base(context) { }
	}
}

namespace AndroidX.AppCompat.Graphics.Drawable
{
	public class DrawerArrowDrawable : SettingsDrawable
	{
		public DrawerArrowDrawable(Context context) { }
		public int Color { get; set; }
		public float Progress { get; set; }
	}
}

namespace AndroidX.CardView.Widget
{
	public class CardView : Android.Widget.FrameLayout
	{
		public CardView(Context context) : base(context) { }
		protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public float CardElevation { get; set; }
		public float Radius { get; set; }
	}
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
	public class SwipeRefreshLayout : ViewGroup
	{
		IOnRefreshListener _listener;
		public SwipeRefreshLayout(Context context) : base(context) { }
		public virtual bool Refreshing { get; set; }
		public int[] ColorSchemeColors { get; private set; }
		public int ProgressBackgroundColor { get; private set; }
		public void SetOnRefreshListener(IOnRefreshListener listener) => _listener = listener;
		public void SetColorSchemeColors(params int[] colors) => ColorSchemeColors = colors;
		public void SetProgressBackgroundColorSchemeColor(int color) => ProgressBackgroundColor = color;
		public virtual bool CanChildScrollUp() => false;

		/// <summary>A pull gesture: refreshes unless a child can still scroll up.</summary>
		public void Pull()
		{
			if (!Enabled || CanChildScrollUp()) return;
			Refreshing = true;
			_listener?.OnRefresh();
		}

		public interface IOnRefreshListener : IJavaObject
		{
			void OnRefresh();
		}
	}
}

namespace AndroidX.Core.App
{
	using Android.App;

	public static class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			readonly Notification _n = new Notification();
			public Builder(Context context, string channelId) { _n.ChannelId = channelId; }
			public Builder SetContentIntent(PendingIntent intent) { _n.ContentIntent = intent; return this; }
			public Builder SetContentText(string text) { _n.Text = text; return this; }
			public Builder SetContentTitle(string title) { _n.Title = title; return this; }
			public Builder SetAutoCancel(bool autoCancel) { _n.Flags = autoCancel ? _n.Flags | NotificationFlags.AutoCancel : _n.Flags & ~NotificationFlags.AutoCancel; return this; }
			public Builder SetSmallIcon(int icon) => this;
			public Builder SetLargeIcon(Bitmap icon) => this;
			public Builder SetChannelId(string channelId) { _n.ChannelId = channelId; return this; }
			public Builder SetGroup(string groupKey) { _n.Group = groupKey; return this; }
			public Builder SetGroupSummary(bool isGroupSummary) => this;
			public Builder SetPriority(int pri) => this;
			public Builder SetLights(int argb, int onMs, int offMs) => this;
			public Builder SetVibrate(long[] pattern) => this;
			public Builder SetSound(Android.Net.Uri sound) => this;
			public Builder SetNumber(int number) { _n.Number = number; return this; }
			public Notification Build() => _n;
		}
	}
}

namespace AndroidX.Core.Graphics.Drawable
{
	public class RoundedBitmapDrawable : BitmapDrawable
	{
		internal RoundedBitmapDrawable(Bitmap bitmap) : base(bitmap) { }
		public bool Circular { get; set; }
		public float CornerRadius { get; set; }
	}

	public static class RoundedBitmapDrawableFactory
	{
		public static RoundedBitmapDrawable Create(Android.Content.Res.Resources res, Bitmap src) => new RoundedBitmapDrawable(src);
	}
}

namespace AndroidX.Biometric
{
	using AndroidX.Fragment.App;
	using Java.Util.Concurrent;

	/// <summary>This device has no biometric hardware.</summary>
	public class BiometricManager : Java.Lang.Object
	{
		public const int BiometricSuccess = 0;
		public const int BiometricErrorHwUnavailable = 1;
		public const int BiometricErrorNoneEnrolled = 11;
		public const int BiometricErrorNoHardware = 12;

		public static BiometricManager From(Context context) => new BiometricManager();
		public int CanAuthenticate(int authenticators) => BiometricErrorNoHardware;
		public int CanAuthenticate() => BiometricErrorNoHardware;

		public static class Authenticators
		{
			public const int BiometricStrong = 15;
			public const int BiometricWeak = 255;
			public const int DeviceCredential = 32768;
		}
	}

	public class BiometricPrompt : Java.Lang.Object
	{
		public const int ErrorHwUnavailable = 1;
		public const int ErrorUnableToProcess = 2;
		public const int ErrorCanceled = 5;
		public const int ErrorLockout = 7;
		public const int ErrorUserCanceled = 10;
		public const int ErrorHwNotPresent = 12;
		public const int ErrorNegativeButton = 13;

		readonly IExecutor _executor;
		readonly AuthenticationCallback _callback;

		public BiometricPrompt(FragmentActivity activity, IExecutor executor, AuthenticationCallback callback) { _executor = executor; _callback = callback; }

		/// <summary>With no sensor, authentication ends at once with the hardware-not-present error.</summary>
		public void Authenticate(PromptInfo info, CryptoObject crypto)
			=> _executor.Execute(new Java.Lang.Runnable(() => _callback.OnAuthenticationError(ErrorHwNotPresent, new Java.Lang.String("No biometric hardware"))));

		public void Authenticate(PromptInfo info) => Authenticate(info, null);
		public void CancelAuthentication() { }

		public abstract class AuthenticationCallback : Java.Lang.Object
		{
			public virtual void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString) { }
			public virtual void OnAuthenticationSucceeded(AuthenticationResult result) { }
			public virtual void OnAuthenticationFailed() { }
		}

		public class AuthenticationResult : Java.Lang.Object
		{
			public AuthenticationResult(CryptoObject crypto) { CryptoObject = crypto; }
			public CryptoObject CryptoObject { get; }
		}

		public class CryptoObject : Java.Lang.Object
		{
			public CryptoObject(Javax.Crypto.Cipher cipher) { Cipher = cipher; }
			public Javax.Crypto.Cipher Cipher { get; }
		}

		public class PromptInfo : Java.Lang.Object
		{
			public string Title { get; private set; }
			public string NegativeButtonText { get; private set; }
			public int AllowedAuthenticators { get; private set; }
			public bool DeviceCredentialAllowed { get; private set; }

			public class Builder : Java.Lang.Object
			{
				readonly PromptInfo _info = new PromptInfo();
				public Builder SetTitle(string title) { _info.Title = title; return this; }
				public Builder SetNegativeButtonText(string text) { _info.NegativeButtonText = text; return this; }
				public Builder SetAllowedAuthenticators(int authenticators) { _info.AllowedAuthenticators = authenticators; return this; }
				public Builder SetDeviceCredentialAllowed(bool allowed) { _info.DeviceCredentialAllowed = allowed; return this; }
				public PromptInfo Build() => _info;
			}
		}
	}
}

namespace Javax.Crypto
{
	/// <summary>AES in CBC mode with PKCS7 padding, the one transformation the app asks for, done by .NET.</summary>
	public class Cipher : Java.Lang.Object
	{
		System.Security.Cryptography.Aes _aes;
		CipherMode _mode;

		Cipher() { }

		public static Cipher GetInstance(string transformation)
			=> transformation == "AES/CBC/PKCS7Padding" ? new Cipher() : throw new Java.Security.NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);

		public byte[] GetIV() => _aes?.IV;

		public void Init(CipherMode opmode, Java.Security.IKey key)
		{
			_mode = opmode;
			_aes = System.Security.Cryptography.Aes.Create();
			_aes.Key = key.GetEncoded();
			_aes.GenerateIV();
		}

		public byte[] DoFinal(byte[] input)
		{
			using (var t = _mode == CipherMode.EncryptMode ? _aes.CreateEncryptor() : _aes.CreateDecryptor())
				return t.TransformFinalBlock(input, 0, input.Length);
		}
	}
}

namespace Google.Android.Material.Snackbar
{
	public class Snackbar : Java.Lang.Object
	{
		public bool IsShown { get; private set; }
		public void Show() => IsShown = true;
		public void Dismiss() => IsShown = false;
	}
}

namespace Google.Android.Material.Tabs
{
	public class TabLayout : global::Android.Widget.FrameLayout
	{
		public const int ModeScrollable = 0;
		public const int ModeFixed = 1;
		public TabLayout(Context context) : base(context) { }
		public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		public int TabCount { get; protected set; }
		public int TabMode { get; set; }
	}
}

namespace Firebase.Messaging
{
	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage(IDictionary<string, string> data) { Data = data; }
		public IDictionary<string, string> Data { get; }
	}

	public class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnMessageReceived(RemoteMessage message) { }
		public virtual void OnNewToken(string token) { }
	}
}

namespace Huawei.Hms.Push
{
	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage(string data) { Data = data; }
		public string Data { get; }
	}

	public class HmsMessageService : Android.App.Service
	{
		public virtual void OnMessageReceived(RemoteMessage message) { }
		public virtual void OnNewToken(string token) { }
	}
}

namespace Huawei.Agconnect.Config
{
	public abstract class LazyInputStream : Java.Lang.Object
	{
		protected LazyInputStream(Context context) { Context = context; }
		public Context Context { get; }
		public abstract Stream Get(Context context);
	}
}

namespace Xamarin.Google.Android.Play.Core.Tasks
{
	public interface IOnSuccessListener : IJavaObject
	{
		void OnSuccess(Java.Lang.Object result);
	}

	/// <summary>A finished Play Core task: success listeners get its result on the UI loop.</summary>
	public class Task : Java.Lang.Object
	{
		readonly Java.Lang.Object _result;
		Task(Java.Lang.Object result) { _result = result; }
		public static Task FromResult(Java.Lang.Object result) => new Task(result);

		public Task AddOnSuccessListener(IOnSuccessListener listener)
		{
			new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper).Post(() => listener.OnSuccess(_result));
			return this;
		}
	}
}

namespace Xamarin.Google.Android.Play.Core.Install.Model
{
	public static class AppUpdateType
	{
		public const int Flexible = 0;
		public const int Immediate = 1;
	}

	public static class InstallStatus
	{
		public const int Unknown = 0;
		public const int Pending = 1;
		public const int Downloading = 2;
		public const int Installing = 3;
		public const int Installed = 4;
		public const int Failed = 5;
		public const int Canceled = 6;
		public const int Downloaded = 11;
	}

	public static class UpdateAvailability
	{
		public const int Unknown = 0;
		public const int UpdateNotAvailable = 1;
		public const int UpdateAvailable = 2;
		public const int DeveloperTriggeredUpdateInProgress = 3;
	}
}

namespace Xamarin.Google.Android.Play.Core.Install
{
	public class InstallState : Java.Lang.Object
	{
		readonly int _status;
		public InstallState(int status) { _status = status; }
		public int InstallStatus() => _status;
	}

	public interface IInstallStateUpdatedListener : IJavaObject
	{
		void OnStateUpdate(InstallState state);
	}
}

namespace Xamarin.Google.Android.Play.Core.AppUpdate
{
	using Xamarin.Google.Android.Play.Core.Install;

	public class AppUpdateInfo : Java.Lang.Object
	{
		public Java.Lang.Object ClientVersionStalenessDays() => null;
		public int UpdatePriority() => 0;
		public int UpdateAvailability() => Xamarin.Google.Android.Play.Core.Install.Model.UpdateAvailability.UpdateNotAvailable;
		public int InstallStatus() => Xamarin.Google.Android.Play.Core.Install.Model.InstallStatus.Unknown;
		public int AvailableVersionCode() => 0;
		public bool IsUpdateTypeAllowed(int appUpdateType) => false;
	}

	/// <summary>The store's update service. This device has no store: the update info says no update is available.</summary>
	public static class AppUpdateManagerFactory
	{
		public static IAppUpdateManager Create(global::Android.Content.Context context) => new NoStoreAppUpdateManager();

		sealed class NoStoreAppUpdateManager : Java.Lang.Object, IAppUpdateManager
		{
			public Xamarin.Google.Android.Play.Core.Tasks.Task AppUpdateInfo => Xamarin.Google.Android.Play.Core.Tasks.Task.FromResult(new AppUpdateInfo());
			public void RegisterListener(IInstallStateUpdatedListener listener) { }
			public void UnregisterListener(IInstallStateUpdatedListener listener) { }
			public bool StartUpdateFlowForResult(AppUpdateInfo appUpdateInfo, int appUpdateType, global::Android.App.Activity activity, int requestCode) => false;
			public void CompleteUpdate() { }
		}
	}

	public interface IAppUpdateManager : IJavaObject
	{
		Xamarin.Google.Android.Play.Core.Tasks.Task AppUpdateInfo { get; }
		void RegisterListener(IInstallStateUpdatedListener listener);
		void UnregisterListener(IInstallStateUpdatedListener listener);
		bool StartUpdateFlowForResult(AppUpdateInfo appUpdateInfo, int appUpdateType, global::Android.App.Activity activity, int requestCode);
		void CompleteUpdate();
	}
}
