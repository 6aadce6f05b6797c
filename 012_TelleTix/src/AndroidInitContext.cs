/*
 * Assembles the Android startup sequence as an InitQueue of named items, each listing its
 * prerequisites through DependsOn, and stores it in Queue. The queue is built in the constructor,
 * but the step that needs an Activity is gated on a task that completes only when SetActivity is
 * called. The xf item lists that gate as a prerequisite, so the host must hand over its Activity
 * before Forms setup can go ahead.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using App.Core.Initialization;
using App.Droid.Tracking;
using FFImageLoading.Forms.Platform;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using TelleTix.App_Start;
using TelleTix.Core.Initialization;
using TelleTix.Core.Settings;
using TelleTix.Initialization;
using Xamarin.Forms.Platform.Android;

// ReSharper disable All

namespace TelleTix
{
	public class AndroidInitContext : QuaritroInitContextBase
	{
		/// <summary>
		/// RunContinuationsAsynchronously keeps code awaiting the activity item from running inline
		/// on the thread that calls SetActivity, inside TrySetResult.
		/// </summary>
		readonly TaskCompletionSource<int> _tcs = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

		public void SetActivity(Activity a)
		{
			Activity = a;
			// TrySetResult lets SetActivity be called again without throwing; only the first call
			// completes the task, while later calls just replace Activity.
			_tcs.TrySetResult(0);
		}

		public Activity Activity { get; private set; }

		public AndroidInitContext()
		{
			var queue = new InitQueue(this);

			// ---
			var droidTracker = new DroidTrackerInitItem();
			queue.Add(droidTracker);

			// ---
			var activityItem = new TaskInitItem(_ => _tcs.Task, mainThread: false)
			{
				Name = "activity"
			};
			// This item does no work of its own: its task is _tcs.Task, so it finishes exactly
			// when SetActivity runs.
			queue.Add(activityItem);

			// ---			
			var appCenter = new ActionInitItem(_ =>
			{
				AppCenter.Start("<appcenter-app-secret>", typeof(Analytics), typeof(Crashes));
			})
			{
				Name = "AppCenter"
			}.DependsOn(droidTracker);
			queue.Add(appCenter);

			var xfInit = new ActionInitItem(context =>
			{
				// The cast requires the queue to pass this AndroidInitContext; any other context
				// type throws InvalidCastException here.
				var c = (AndroidInitContext) context;

				LabelHtml.Forms.Plugin.Droid.HtmlLabelRenderer.Initialize();
				Rg.Plugins.Popup.Popup.Init(c.Activity);
				// Xamarin.Forms requires flags to be set before Forms.Init.
				global::Xamarin.Forms.Forms.SetFlags("Disable_Accessibility_Experimental");
				global::Xamarin.Forms.Forms.Init(c.Activity, null);
				Xamarin.Forms.Internals.Log.Listeners.Clear();
				Xamarin.Forms.Device.PlatformInvalidator = null;
				global::Xamarin.Essentials.Platform.Init(c.Activity, null);
				TouchEffect.Android.TouchEffectPreserver.Preserve();
				StartXfPreload();
			})
			{
				Name = "xf"
			}.DependsOn(droidTracker, activityItem);
			queue.Add(xfInit);

			// ---
			var iocInit = new IocInitItem(async () =>
			{
				await UnityConfig.ConfigureIfNeeded().ConfigureAwait(false);
				StartQuaritroPreload();
			});
			queue.Add(iocInit);

			var clientSettings = new ClientSettingsInitItem().DependsOn(iocInit);
			queue.Add(clientSettings);

			// The callback reads Platform.CurrentActivity each time it is invoked, not at
			// registration; the null-conditional calls skip painting when there is no activity or
			// window yet.
			GuiHelperInitItem.SetCallback((t) =>
			{
				var a = Xamarin.Essentials.Platform.CurrentActivity;
				a?.Window?.DecorView.SetBackgroundColor(GuiHelper.Colors.LayoutBackgroundColor.ToAndroid());
				if (a is AppMainActivity activity)
				{
					activity.SetStatusBarColor(true);
				}
			});

			var guiHelper = new GuiHelperInitItem().DependsOn(clientSettings, iocInit);
			queue.AddMt(guiHelper);

			var viewFactory = new ViewFactoryInitItem(ViewFactoryConfig.Configure).DependsOn(droidTracker, clientSettings);
			queue.Add(viewFactory);

			var language = new LanguageInitItem().DependsOn(droidTracker, clientSettings);
			queue.Add(language);

			// ---
			var plugins = new ActionInitItem(_ =>
			{
				BarcodeScanner.Mobile.XamarinForms.Droid.RendererInitializer.Init();
				ZXing.Net.Mobile.Forms.Android.Platform.Init();
				// Passing a lambda means Fingerprint gets whichever activity is current at each
				// lookup, not the one present at startup.
				Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => Xamarin.Essentials.Platform.CurrentActivity);
			})
			{
				Name = "plugins"
			}.DependsOn(droidTracker);
			queue.Add(plugins);

			var plugins3 = new ActionInitItem(_ =>
			{
				CachedImageRenderer.Init(true);
			})
			{
				Name = "plugins3"
			}.DependsOn(droidTracker, xfInit);
			queue.Add(plugins3);

			// ---
			Queue = queue;
		}
	}
}
