/*
 * Builds a smaller Android startup queue for a caller that already holds its Activity and passes
 * it to the constructor. Items name their prerequisites with DependsOn, and the finished InitQueue
 * is stored in Queue. Because the activity is available up front, no gating item is needed. The
 * Forms step uses the captured constructor argument instead of reading it from the context.
 */
using Android.App;
using FFImageLoading.Forms.Platform;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using App.Core.Initialization;
using TelleTix.App_Start;
using TelleTix.Core.Initialization;
using TelleTix.Core.Settings;
using TelleTix.Initialization;

namespace TelleTix
{
	public class WmVideoInitContext : InitContext
	{
		public WmVideoInitContext(Activity activity)
		{
			var queue = new InitQueue(this);


			var droidTracker = new global::App.Droid.Tracking.DroidTrackerInitItem();
			queue.Add(droidTracker);

			var appCenter = new ActionInitItem(_ =>
			{
				AppCenter.Start("<appcenter-app-secret>", typeof(Analytics), typeof(Crashes));
			})
			{
				Name = "AppCenter"
			}.DependsOn(droidTracker);
			queue.Add(appCenter);

			

			// The lambda ignores its context parameter and closes over the constructor's activity,
			// which stays referenced for as long as this item does.
			var xfInit = new ActionInitItem(c =>            //c=context
			{               
				Rg.Plugins.Popup.Popup.Init(activity);
				global::Xamarin.Forms.Forms.Init(activity, null);
				Xamarin.Forms.Internals.Log.Listeners.Clear();
				global::Xamarin.Essentials.Platform.Init(activity, null);
			})
			{
				Name = "xf"
			}.DependsOn(droidTracker);
			queue.Add(xfInit);


			// The method group is handed over as is, so this step runs nothing after
			// configuration.
			var iocInit = new IocInitItem(UnityConfig.ConfigureIfNeeded).DependsOn(droidTracker);
			queue.Add(iocInit);

            var clientSettings = new ClientSettingsInitItem().DependsOn(droidTracker, iocInit);
			queue.Add(clientSettings);


			var guiHelper = new GuiHelperInitItem().DependsOn(clientSettings, iocInit);
			queue.Add(guiHelper);

			var viewFactory = new ViewFactoryInitItem(ViewFactoryConfig.Configure).DependsOn(droidTracker, iocInit, clientSettings,  xfInit, guiHelper);
			queue.Add(viewFactory);
			
			var language = new LanguageInitItem().DependsOn(droidTracker, clientSettings, iocInit);
			queue.Add(language);


			var plugins3 = new ActionInitItem(_ =>
			{
				CachedImageRenderer.Init(true);
			})
			{
				Name = "plugins3"
			}.DependsOn(droidTracker, xfInit);
			queue.Add(plugins3);
						
			Queue = queue;
		}
	}
}
