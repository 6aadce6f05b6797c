/*
 * Asks the user once to exempt the app from a device maker's power-saving manager. The intent list
 * describes the vendor settings screens. IsPowerManagerInstalled checks whether any of them
 * resolves, and OpenSettings launches them. StartPowerSaverIntent ties these together behind a
 * flag in shared preferences, so the confirmation dialog appears at most once. Failures are logged
 * and swallowed.
 */
using Android.App;
using Android.Content;
using Android.Net;
using System;
using System.Collections.Generic;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Logging;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Android.App.Application;
using Device = Xamarin.Forms.Device;
using Uri = Android.Net.Uri;
using PackageInfo = Android.Content.PM.PackageInfo;
using PackageInfoFlags = Android.Content.PM.PackageInfoFlags;

namespace App.Droid.Services
{
    public class PowersaverHelper
    {
        /// <summary>
        /// Preference key in the ProtectedApps file; once it is true, StartPowerSaverIntent does
        /// nothing more.
        /// </summary>
        private const string SKIP_INTENT_CHECK = "skipPowersaverHelperMessage";
        /// <summary>
        /// The first entry adds a data URI aimed at the autostart page, and the second targets the
        /// autostart activity directly.
        /// </summary>
        private static readonly List<Intent> PowermanagerIntents = new List<Intent>
        {
            new Intent().SetComponent(new ComponentName("com.asus.mobilemanager", "com.asus.mobilemanager.entry.FunctionActivity"))
                .SetData(Uri.Parse("mobilemanager://function/entry/AutoStart")),
            new Intent().SetComponent(new ComponentName("com.asus.mobilemanager", "com.asus.mobilemanager.autostart.AutoStartActivity")),
        };

        public static bool IsPowerManagerInstalled()
        {
            try
            {
                var c = Platform.AppContext;
                foreach (var intent in PowermanagerIntents)
                {
                    // MatchDefaultOnly limits resolution to activities that accept default
                    // launches; a null result means the screen is absent on this device.
                    if (c.PackageManager.ResolveActivity(intent, PackageInfoFlags.MatchDefaultOnly) != null)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(ex, ex);
            }

            return false;
        }

        public static void OpenSettings()
        {
            try
            {
                var c = Platform.AppContext;
                // Each intent that resolves is started, not just the first one found.
                foreach (var intent in PowermanagerIntents)
                {
                    if (c.PackageManager.ResolveActivity(intent, PackageInfoFlags.MatchDefaultOnly) != null)
                    {
                        // The application context is not an activity, so NewTask is required to
                        // start an activity from it. Copying the intent leaves the shared list
                        // entry unchanged.
                        c.StartActivity(new Intent(intent).AddFlags(ActivityFlags.NewTask));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(ex, ex);
            }
        }

        public static void StartPowerSaverIntent()
        {
            //only show a message for FIRST time.
            try
            {
                var context = Platform.AppContext;
                var pfs = context.GetSharedPreferences("ProtectedApps", FileCreationMode.Private);
                var skipIntentCheck = pfs.GetBoolean(SKIP_INTENT_CHECK, false);

                if (!skipIntentCheck && IsPowerManagerInstalled())
                {
                    var eit = pfs.Edit();
                    // The dialog has to run on the UI thread. This call returns at once, so the
                    // flag below is saved before the user answers.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // The message names this app by its launcher label. Confirming opens
                            // the settings; declining ends it, because the flag is already set.
                            var answer = await UserDialogsHelper.Confirm(string.Format(Resx.SR.Settings_PowerSaver_AddToList_Text, context.ApplicationInfo.LoadLabel(context.PackageManager)),Resx.SR.Alert_Confirm_Cancel, Resx.SR.Settings_PowerSaver_AddToList_OpenSettings);
                            if (answer)
                            {
                                OpenSettings();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Exception(context, ex);
                        }
                    });

                    // Apply writes in the background. The flag is set whatever the answer, which
                    // limits the dialog to the first time.
                    eit.PutBoolean(SKIP_INTENT_CHECK, true);
                    eit.Apply();
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(ex, ex);
            }
        }
    }
}
