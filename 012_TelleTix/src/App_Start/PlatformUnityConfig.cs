using Android.App;
using App.Core.Contacts;
using App.Core.DevicePlatform;
using App.Core.FilePicker;
using App.Core.Fonts;
using App.Core.Push;
using App.Droid.Contacts;
using App.Droid.Gui;
using App.Droid.Services;
using RestSharp.Portable.HttpClient;
using TinyIoC;
using TelleTix.Core;
using TelleTix.Core.Caching;
using TelleTix.Core.Dialogs;
using TelleTix.Core.WmFiles;
using TelleTix.Http;
using TelleTix.Services;

namespace TelleTix.App_Start
{
	/// <summary>
	/// The Android host's services. UnityConfig runs this last, so a type registered here replaces
	/// the shared registration.
	/// </summary>
	public static class PlatformUnityConfig
	{
		public static void Configure(TinyIoCContainer container)
		{
			var context = Application.Context;
			container.Register<IDevicePlatform>(new AndroidDevicePlatform(context));
			container.Register<IQuaritroPlatform, AndroidQuaritroPlatform>().AsSingleton();
			container.Register<IPlatformCache, AndroidCache>().AsSingleton();
			// The SQLite files live in the app's files folder.
			container.Register(new SqliteDbFactory(context.FilesDir.AbsolutePath));
			container.Register<IHttpClientFactory, AndroidHttpClientFactory>().AsSingleton();
			container.Register<IUserDialog, AndroidUserDialog>().AsSingleton();
			container.Register<IScreenBrightnessService, ScreenBrightnessService>().AsSingleton();
			container.Register<ICardService, CardService>().AsSingleton();
			container.Register<IFontImageRenderer, FontImageRenderer>().AsSingleton();
			container.Register<IFilePicker, EssentialsFilePicker>();
			container.Register<IFileDownloader, TelleTix.Core.Http.HttpClientAndroidFileDownloader>();
			container.Register<TelleTix.Core.WmFiles.IFileUploader, TelleTix.Core.WmFiles.FileUploader>();
			container.Register<IContactService, DroidContactService>().AsSingleton();
			container.Register<TelleTix.Core.Login.IWmCookieManager, TelleTix.Core.Login.AndroidWmCookieManager>().AsSingleton();
			// Accounts, PIN and keys are kept encrypted in the app's own key store file.
			container.Register<TelleTix.Core.Security.ISecureStorage>((c, _) => new TelleTix.Core.Security.KeyStoreStorage(
				new global::App.Core.Security.KeyPasswordGenerator(c.Resolve<IDevicePlatform>(), "KeyStoreStorage", c.Resolve<global::App.Core.DevicePlatform.IAppInfo>().GetSeed()),
				System.IO.Path.Combine(context.FilesDir.AbsolutePath, "keystore"), c.Resolve<global::App.Core.Settings.ISettingsStorage>())).AsSingleton();
			// Sign-in and the push handlers register this device's token with FCM's service.
			container.Register<IPushService, TelleTix.Push.PushService>().AsSingleton();
			// The call screens' ringing: the phone's ringtone and call tones.
			container.Register<TelleTix.Core.Sounds.IIncomingCallSound, TelleTix.Core.Sounds.AndroidIncomingCallSound>().AsSingleton();
			// The confirmation's SMS code: this host has no telephony to read it from, so the user types it.
			container.Register<global::App.Core.Sms.ISmsListener, TelleTix.Core.Sms.NotSupportedSmsListener>().AsSingleton();
			// Check-in's background location task: this host never gets a location fix, so none runs.
			container.Register<TelleTix.Core.Location.ILocationBackgroundTask, TelleTix.Core.Location.NotSupportedLocationBackgroundTask>().AsSingleton();
			// Diagnostics › Memory reads the Java heap beside the .NET figures.
			container.Register<TelleTix.Core.Profiling.IMemoryService, TelleTix.Core.Profiling.AndroidMemoryService>().AsSingleton();
		}
	}
}
