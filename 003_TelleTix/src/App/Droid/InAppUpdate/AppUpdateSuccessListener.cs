/*
 * Handles the result of a Play Core app-update info request and decides which in-app update flow
 * to start. An update that is already downloaded leads to a prompt to install it. A
 * developer-triggered update that is in progress is resumed as an immediate update. An available
 * update is started as immediate or flexible, depending on its priority and how many days the
 * installed version has been stale. Flexible updates register a nested install-state listener,
 * which asks the user to install once the download finishes and then unregisters itself.
 */
using System;
using Android.App;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Logging;
using Xamarin.Google.Android.Play.Core.AppUpdate;
using Xamarin.Google.Android.Play.Core.Install;
using Xamarin.Google.Android.Play.Core.Tasks;
using Xamarin.Google.Android.Play.Core.Install.Model;
using IResolver = TelleTix.Core.Ioc.IResolver;
using Resolver = TelleTix.Core.Ioc.Resolver;

namespace App.Droid.InAppUpdate
{
    public class AppUpdateSuccessListener : Java.Lang.Object, IOnSuccessListener
    {
        private readonly IAppUpdateManager _appUpdateManager;
        private readonly Activity _mainActivity;
        /// <summary>
        /// This is the request code passed to StartUpdateFlowForResult, so the activity can
        /// recognise the update flow's result.
        /// </summary>
        private readonly int _update_request;

        /// <summary>
        /// If the installed version has been stale for at least this many days, an immediate update
        /// is chosen when that type is allowed.
        /// </summary>
        private const int DaysBeforeImmediate = 7;

        public AppUpdateSuccessListener(IAppUpdateManager appUpdateManager, Activity mainActivity, int update_request)
        {
            _appUpdateManager = appUpdateManager;
            _mainActivity = mainActivity;
            _update_request = update_request;
        }

        private void RequestUpdate(AppUpdateInfo info, int type)
        {
            // Only flexible updates download in the background, so only they need install-state
            // callbacks to detect when the download has finished.
            if (type == AppUpdateType.Flexible)
            {
                _appUpdateManager.RegisterListener(new InstallStateUpdatedListener(_appUpdateManager));
            }

            _appUpdateManager.StartUpdateFlowForResult(info, type,
                _mainActivity, _update_request);
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            try
            {

                var appUpdateInfo = p0 as AppUpdateInfo;

                if (appUpdateInfo == null)
                    return;

                // Staleness can be null. In that case isStalled below is false, because a lifted
                // comparison with null yields false.
                var stallness = (appUpdateInfo.ClientVersionStalenessDays() as Java.Lang.Number)?.IntValue();
                var priority = appUpdateInfo.UpdatePriority();
                var availability = appUpdateInfo.UpdateAvailability();
                var installStatus = appUpdateInfo.InstallStatus();

                Logger.Info(this, $"availability={availability} staleness={stallness} InstallStatus={installStatus} priority={priority} newVersion={appUpdateInfo.AvailableVersionCode()}");

                // This check runs before the availability checks, so a finished download always
                // leads to the install prompt instead of a new flow.
                if (installStatus == InstallStatus.Downloaded)
                {
                    AskForFlexibleUpdate(_appUpdateManager);
                    return;
                }

                if (availability.Equals(UpdateAvailability.DeveloperTriggeredUpdateInProgress))
                {
                    Logger.Info(this, "DeveloperTriggeredUpdateInProgress, starting immediate");
                    RequestUpdate(appUpdateInfo, AppUpdateType.Immediate);
                    return;
                }

                if (availability.Equals(UpdateAvailability.UpdateAvailable))
                {
                    //If an in-app update is already running, resume the update and notify the user that
                    //they may need to restart their device when the update is complete.
                    //If the existing update hasn't yet been downloaded, you can prompt the user to resume
                    //the flexible update when they are in the app or trigger the update workflow with
                    //AppUpdateType.IMMEDIATE(for apps with a version in production) to block them 
                    //from using the app until the update is complete.

                    var isStalled = stallness >= DaysBeforeImmediate;

                    // Immediate is chosen when it is allowed and either the priority is at least 4
                    // or the staleness is at least 7 days. For example, priority 2 with 9 stale
                    // days gives immediate. Priority 3 with 3 stale days falls through to
                    // flexible, and to immediate only if flexible is not allowed.
                    if (appUpdateInfo.IsUpdateTypeAllowed(AppUpdateType.Immediate) && (priority >= 4 || isStalled))
                    {
                        Logger.Info(this, "priority >= 4, starting immediate");
                        RequestUpdate(appUpdateInfo, AppUpdateType.Immediate);
                    }
                    else if (appUpdateInfo.IsUpdateTypeAllowed(AppUpdateType.Flexible))
                    {
                        Logger.Info(this, "starting Flexible");
                        RequestUpdate(appUpdateInfo, AppUpdateType.Flexible);
                    }
                    else if (appUpdateInfo.IsUpdateTypeAllowed(AppUpdateType.Immediate))
                    {
                        Logger.Info(this, "starting immediate");
                        RequestUpdate(appUpdateInfo, AppUpdateType.Immediate);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and no update flow is started.
                Logger.Exception(this, e);
            }
        }

        private static void AskForFlexibleUpdate(IAppUpdateManager appUpdateManager)
        {
            // The dialog has to be shown from the main thread, because this method can be called
            // from Play Core callbacks.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // When the app is not active, the update is completed without asking the user.
                    if (App.Core.Model.AppModel.Instance.IsActive() == false)
                    {
                        appUpdateManager.CompleteUpdate();
                        return;
                    }
                    var result = await Resolver.Resolve<IUserDialog>().Confirm(SR.Updater_NewVersionReadyToInstall);
                    // A declined confirmation leaves the downloaded update pending. The next
                    // OnSuccess with a Downloaded status asks again.
                    if (result)
                        appUpdateManager.CompleteUpdate();
                }
                catch (Exception e) {
                    Logger.Exception(appUpdateManager, e);
                }
            });
        }

        /// <summary>
        /// Tracks a flexible download and unregisters itself once the install reaches a final state
        /// or the download is ready.
        /// </summary>
        public class InstallStateUpdatedListener : Java.Lang.Object, IInstallStateUpdatedListener
        {
            private readonly IAppUpdateManager _appUpdateManager;

            public InstallStateUpdatedListener(IAppUpdateManager appUpdateManager)
            {
                _appUpdateManager = appUpdateManager;

            }

            public void OnStateUpdate(InstallState installState)
            {
                try
                {

                    var installStatus = installState.InstallStatus();
                    switch (installStatus)
                    {
                        case InstallStatus.Downloading:
                            break;
                        case InstallStatus.Downloaded:
                            AskForFlexibleUpdate(_appUpdateManager);
                            // Unregistering after the prompt is scheduled means that a later
                            // Downloaded state does not prompt again through this listener.
                            _appUpdateManager.UnregisterListener(this);
                            break;
                        // Installed and Failed only end tracking. Other statuses, such as
                        // Downloading, are ignored.
                        case InstallStatus.Installed:
                            _appUpdateManager.UnregisterListener(this);
                            break;
                        case InstallStatus.Failed:
                            _appUpdateManager.UnregisterListener(this);
                            break;
                    }
                }
                catch (Exception e)
                {
                    Logger.Exception(this, e);
                }
            }
        }
    }
}
