// Stands in for the Android device: the system's part of starting the app. It finds the
// application class and the launcher activity by their manifest attributes, as Android reads the
// manifest, creates them and runs their lifecycle on the UI loop of the Android stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using TelleTix.Core.Initialization;

namespace TelleTix.DeviceStandIn
{
	public sealed class Host
	{
		static readonly TimeSpan InitTimeout = TimeSpan.FromSeconds(60);
		readonly Instrumentation _inst = new Instrumentation();

		Host(Application app) { Application = app; }

		public Application Application { get; }
		public Activity Activity { get; private set; }

		/// <summary>The launcher of the app's own task (a launcher with a task affinity of its own is a side entry).</summary>
		public static Type FindLauncher() => AppTypes().FirstOrDefault(t =>
			t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher && a.TaskAffinity == null));

		static Type FindApplication() => AppTypes().FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false));

		static Type[] AppTypes() => typeof(AppInitManager).Assembly.GetTypes().Where(t => !t.IsAbstract).ToArray();

		/// <summary>
		/// Starts the app on the calling thread, which becomes the UI thread: the device's data
		/// lives in <paramref name="dataDirectory"/>; a given <paramref name="apiUrl"/> is stored in
		/// the app's client settings before any activity exists. A given <paramref name="push"/> is a
		/// push message that starts the app's process: the push service hands it over then, on a
		/// thread of its own, and no activity starts.
		/// </summary>
		public static Host Start(string dataDirectory, string apiUrl, IDictionary<string, string> push = null)
		{
			Directory.CreateDirectory(dataDirectory);
			Application.DataDirectory = Path.GetFullPath(dataDirectory);
			Looper.PrepareMainLooper();

			var appType = FindApplication() ?? throw new InvalidOperationException("The app has no application class in its build.");
			var launcher = FindLauncher() ?? throw new InvalidOperationException("The app has no launcher activity in its build.");

			// The app's receivers, by their manifest attributes' intent filters.
			foreach (var receiver in AppTypes().Where(t => t.IsDefined(typeof(BroadcastReceiverAttribute), false)))
				foreach (IntentFilterAttribute filter in receiver.GetCustomAttributes(typeof(IntentFilterAttribute), false))
					foreach (var action in filter.Actions)
						BroadcastReceiver.Declare(action, receiver);

			var host = new Host((Application)Activator.CreateInstance(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
			host._inst.CallApplicationOnCreate(host.Application);

			if (!string.IsNullOrEmpty(apiUrl))
			{
				// The client settings come with the init queue's first steps, before the launcher.
				if (!Looper.MainLooper.PumpUntil(() => AppInitManager.Context?.ClientSettings != null, InitTimeout))
					throw new TimeoutException("The app's client settings did not come up.");
				AppInitManager.Context.ClientSettings.ApiUrl = apiUrl;
			}

			if (push != null)
				System.Threading.Tasks.Task.Run(() => host.Push(push));
			else
				host.StartLauncher(launcher, new Intent(Intent.ActionMain));
			return host;
		}

		void StartLauncher(Type launcher, Intent intent)
		{
			Activity = (Activity)Activator.CreateInstance(launcher);
			Activity.Intent = intent;
			_inst.CallActivityOnCreate(Activity, null);
			_inst.CallActivityOnStart(Activity);
			_inst.CallActivityOnResume(Activity);
		}

		/// <summary>Hands a link to the running activity, as the system does for a single-task launcher.</summary>
		public void Open(string uri) => Open(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)));

		/// <summary>
		/// Hands an intent (a link's, a tapped notification's or widget's) to the running activity
		/// and brings it to the front; once the app has closed, it starts the launcher again with it.
		/// </summary>
		public void Open(Intent intent)
		{
			if (Activity?.IsFinishing != false)
			{
				if (Activity?.IsDestroyed == false)
					Stop();
				StartLauncher(FindLauncher(), intent);
				return;
			}
			_inst.CallActivityOnPause(Activity);
			_inst.CallActivityOnNewIntent(Activity, intent);
			_inst.CallActivityOnResume(Activity);
		}

		/// <summary>The widget host places a new widget of the app's provider (found by its meta-data) and opens its settings.</summary>
		public void PlaceWidget(int id)
		{
			var provider = AppTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(MetaDataAttribute), false).Cast<MetaDataAttribute>()
				.Any(m => m.Name == AppWidgetManager.MetaDataAppwidgetProvider)) ?? throw new InvalidOperationException("The app has no widget provider.");
			AppWidgetManager.Place(id, new ComponentName(Application, provider));
			Open(new Intent(AppWidgetManager.ActionAppwidgetConfigure).PutExtra(AppWidgetManager.ExtraAppwidgetId, id));
		}

		/// <summary>The home screen: each placed widget with its background's name, then its texts.</summary>
		public static string HomeScreen()
		{
			var drawables = typeof(AppInitManager).Assembly.GetType("TelleTix.Resource+Drawable")?.GetFields() ?? new System.Reflection.FieldInfo[0];
			var home = new System.Text.StringBuilder("--- home screen ---").AppendLine();
			foreach (var (id, views) in AppWidgetManager.Placed())
			{
				home.Append($"[widget {id}]");
				foreach (var value in views?.Ints.Values ?? Enumerable.Empty<int>())
					home.Append(' ').Append(drawables.FirstOrDefault(f => Equals(f.GetRawConstantValue(), value))?.Name ?? value.ToString());
				home.AppendLine();
				foreach (var text in views?.Texts.Values ?? Enumerable.Empty<string>())
					home.AppendLine(text);
			}
			return home.ToString();
		}

		/// <summary>Taps placed widget N: the intent its tap carries comes to the app.</summary>
		public bool TapWidget(int id)
		{
			var tap = AppWidgetManager.Placed().FirstOrDefault(w => w.Key == id).Value?.Taps.Values.FirstOrDefault();
			if (tap != null)
				Open(tap.Intent);
			return tap != null;
		}

		/// <summary>
		/// Starts the activity an intent names in front of the app's, as the system does for a side
		/// entry (the call screen over the lock screen): the app's activity pauses, and resumes once
		/// the side one finishes; with none of the app's running (closed, or the process started for a
		/// push), the side one is the app's activity. An intent that names no activity of the app
		/// starts none (null).
		/// </summary>
		public Activity Launch(Intent intent)
		{
			var type = AppTypes().FirstOrDefault(t => t.FullName == intent.Component?.ClassName && typeof(Activity).IsAssignableFrom(t));
			if (type == null)
				return null;
			var side = (Activity)Activator.CreateInstance(type);
			side.Intent = intent;
			if (Activity?.IsDestroyed != false)
				Activity = side;
			else
			{
				side.Finished += (s, e) => new Handler(Looper.MainLooper).Post(() =>
				{
					_inst.CallActivityOnPause(side);
					_inst.CallActivityOnStop(side);
					_inst.CallActivityOnDestroy(side);
					_inst.CallActivityOnResume(Activity);
				});
				_inst.CallActivityOnPause(Activity);
			}
			_inst.CallActivityOnCreate(side, null);
			_inst.CallActivityOnStart(side);
			_inst.CallActivityOnResume(side);
			return side;
		}

		int _launched;

		/// <summary>
		/// Starts the activities of the app that it has started since the last look (the full-screen
		/// call of a call push), each in front; the last one, or null where none was started.
		/// </summary>
		public Activity LaunchStarted()
		{
			Activity last = null;
			for (var intents = Application.StartedIntents; _launched < intents.Count; _launched++)
				last = Launch(intents[_launched]) ?? last;
			return last;
		}

		/// <summary>A push message from the push service, as the phone hands it to the app's Firebase messaging service.</summary>
		public void Push(IDictionary<string, string> data) => new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(data));

		static NotificationManager StatusBar => (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

		/// <summary>The notifications the app has posted, as the status bar shows them.</summary>
		public Android.Service.Notification.StatusBarNotification[] Notifications() => StatusBar.GetActiveNotifications();

		/// <summary>Taps a posted notification: an auto-cancelling one goes, and its intent comes to the app.</summary>
		public void Tap(Android.Service.Notification.StatusBarNotification posted)
		{
			if (posted.Notification.Flags.HasFlag(NotificationFlags.AutoCancel))
				StatusBar.Cancel(posted.Id);
			Open(posted.Notification.ContentIntent.Intent);
		}

		/// <summary>The user leaves the app (home button): the activity pauses (with none of the app's, nothing happens).</summary>
		public void Pause() { if (Activity != null) _inst.CallActivityOnPause(Activity); }

		/// <summary>The user comes back to the app: the activity resumes (with none of the app's, nothing happens).</summary>
		public void Resume() { if (Activity != null) _inst.CallActivityOnResume(Activity); }

		/// <summary>The device's back button (it closes an open dialog first; with no activity of the app, nothing happens); returns false once the activity has finished.</summary>
		public bool Back()
		{
			if (Dialog.Showing.LastOrDefault() is Dialog dialog)
			{
				dialog.Cancel();
				return true;
			}
			Activity?.OnBackPressed();
			return Activity?.IsFinishing != true;
		}

		public void Stop()
		{
			if (Activity == null)
				return;
			_inst.CallActivityOnPause(Activity);
			_inst.CallActivityOnStop(Activity);
			_inst.CallActivityOnDestroy(Activity);
		}
	}
}
