using Android.Runtime;
using App.Utils;
using System;
using System.Threading.Tasks;
using TelleTix.Core.Initialization;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace TelleTix
{
#if DEBUG
    [Android.App.Application(Debuggable = true, ResizeableActivity = false, Name = "ru.dorvato.telletix.MainApplication", HardwareAccelerated = true)]
#else
    [Android.App.Application(Debuggable = false, ResizeableActivity = false, Name = "ru.dorvato.telletix.MainApplication", HardwareAccelerated = true)]
#endif
    public class MainApplication : AppMainApplication
    {
    public MainApplication(IntPtr handle, JniHandleOwnership transer)
    :base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_OnUnhandledException;
            base.OnCreate();
            AppInitManager.Context = new AndroidInitContext();
            QuaritroInitContextBase.RunCommonPreload();
        }

        private void AndroidEnvironment_OnUnhandledException(object sender, RaiseThrowableEventArgs e)
        {
            Logger.Exception("TaskScheduler_UnobservedTaskException", e.Exception);
            Tracker.Report(e.Exception, Levels.Fatal, null);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception ex)
            {
                Logger.Exception("CurrentDomain_UnhandledException", ex);
            }
            else
            {
                Logger.Error("CurrentDomain_UnhandledException", e.ExceptionObject.ToString());
            }
        }

        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            Logger.Exception("TaskScheduler_UnobservedTaskException", e.Exception);
            Tracker.Report(e.Exception, Levels.Fatal, null);
        }
    }
}
