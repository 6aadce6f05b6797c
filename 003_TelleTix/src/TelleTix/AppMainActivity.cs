/*
 * Acts as the abstract base Android activity for a Xamarin.Forms app: it locks phones to portrait,
 * colors the system bars, sends back presses through the popup stack, and passes launch and new
 * intents to a subclass's ProcessIntentImpl. Intents come from OnNewIntent, which first replaces
 * Intent, and from OnResume. The _prevIntent field keeps the same intent object from being handled
 * twice across those two paths. Support action modes are wrapped in a Hook callback, which
 * promotes overflow items that have icons to visible action buttons; StartActionMode is raised
 * when a mode starts and when it finishes. It also creates and deletes notification channels and
 * reads NDEF URIs from NFC tags for subclasses to use.
 */
namespace TelleTix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Media;
    using Android.Net;
    using Android.Nfc;
    using Android.Nfc.Tech;
    using Android.OS;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using AndroidX.AppCompat.View;
    using AndroidX.AppCompat.View.Menu;
    using global::App.Core;
    using global::App.Core.DevicePlatform;
    using global::App.Core.IncomingEvents;
    using global::App.Core.Model;
    using global::App.Droid.Gui;
    using global::App.Droid.Extensions;
    using Rg.Plugins.Popup.Pages;
    using Rg.Plugins.Popup.Services;
    using TelleTix.Core.Dialogs;
    using TelleTix.Core.Ioc;
    using TelleTix.Core.Logging;
    using TelleTix.Core.Tracking;
    using TelleTix.Core.Popup;
    using AndroidX.AppCompat.App;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
    using ActionMode = AndroidX.AppCompat.View.ActionMode;

    public abstract class AppMainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Set once in OnCreate from a resource boolean; when it is true, SetOrientation leaves the
        /// orientation unchanged.
        /// </summary>
        protected bool _isTablet;

        /// <summary>
        /// Message name sent through MessagingCenter when the Menu key is released; subscribers
        /// must listen with AppMainActivity as the sender type.
        /// </summary>
        public const string MenuButtonEvent = "MenuButtonEvent";

        /// <summary>
        /// Indicates that Android is in ActionMode (soft-keyboard replacement).
        /// </summary>
        public bool ActionModeRunning { get; private set; }

        /// <summary>
        /// Wraps the caller's callback in Hook so item promotion runs on create and prepare, then
        /// promotes once more on the returned mode's menu. A null mode means the base started
        /// nothing, so the flag stays false and no event is raised.
        /// </summary>
        public override ActionMode StartSupportActionMode(ActionMode.ICallback callback)
        {
            ActionMode actionMode = base.StartSupportActionMode(new Hook(callback));

            if (actionMode == null)
            {
                return null;
            }

            ActionModeRunning = true;
            Hook.UpdateActionItemsMode(actionMode.Menu);

            StartActionMode?.Invoke(this, true);

            return actionMode;
        }

        /// <summary>
        /// Raised with true after an action mode has started and with false after it has finished.
        /// </summary>
        public event EventHandler<bool> StartActionMode;

        /// <summary>
        /// The flag is cleared only after the base has finished the mode, and listeners are told
        /// afterwards.
        /// </summary>
        public override void OnSupportActionModeFinished(ActionMode mode)
        {
            base.OnSupportActionModeFinished(mode);

            ActionModeRunning = false;
            StartActionMode?.Invoke(this, false);
        }

        /// <summary>
        /// Delegating callback: each member forwards to the wrapped callback, and create and
        /// prepare also run UpdateActionItemsMode after the inner callback has filled or changed
        /// the menu.
        /// </summary>
        private class Hook : Java.Lang.Object, ActionMode.ICallback
        {
            private readonly ActionMode.ICallback _inner;

            public Hook(ActionMode.ICallback inner)
            {
                _inner = inner;
            }

            public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
            {
                return _inner.OnActionItemClicked(mode, item);
            }

            public bool OnCreateActionMode(ActionMode mode, IMenu menu)
            {
                var result = _inner.OnCreateActionMode(mode, menu);

                UpdateActionItemsMode(menu);

                return result;
            }

            /// <summary>
            /// Moves overflow items into the action bar while fewer items are shown as actions than
            /// are visible, fewer than four are actions, and overflow is not empty. Each pass marks
            /// the first overflow item IfRoom, and ai caps the passes at four even if the lists do
            /// not change. The loop stops at the first item without an icon, so text-only items
            /// stay in overflow. Example: with 3 action items, 6 visible items and an overflow
            /// whose first item has an icon, one pass can bring the action count to 4, which ends
            /// the loop.
            /// </summary>
            public static void UpdateActionItemsMode(IMenu menu)
            {
                try
                {
                    if (menu is MenuBuilder mb)
                    {
                        int ai = 0;
                        int MaxItemCount = 4;

                        while (
                            mb.ActionItems.Count < mb.VisibleItems.Count &&
                            mb.ActionItems.Count < MaxItemCount &&
                            mb.NonActionItems.Count > 0 &&
                            ai < MaxItemCount)
                        {
                            var item = mb.NonActionItems.First();

                            if (item.Icon == null)
                            {
                                break;
                            }

                            item.SetShowAsAction(ShowAsAction.IfRoom);
                            ai++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while rearranging are logged, and the menu is left as it is.
                    Logger.Exception(menu, ex);
                }
            }

            public void OnDestroyActionMode(ActionMode mode)
            {
                _inner.OnDestroyActionMode(mode);
            }

            public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
            {
                var result = _inner.OnPrepareActionMode(mode, menu);

                UpdateActionItemsMode(menu);

                return result;
            }
        }

        /// <summary>
        /// Offers the back press to the topmost popup, ignoring toast pages. If that page does not
        /// consume it, the page is removed without animation on the main thread, and only if it is
        /// still on the stack when that code runs. Returns true whenever a popup was present;
        /// otherwise it runs the fallback and returns false.
        /// </summary>
        private static bool SendBackPressed(Action backPressedHandler = null)
        {
            var popupNavigationInstance = PopupNavigation.Instance;

            var popups = popupNavigationInstance.PopupStack.Where(x => !(x is ToastPage)).ToList();

            if (popups.Count > 0)
            {
                var lastPage = popups.Last();
                if (!lastPage.SendBackButtonPressed())
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (popupNavigationInstance.PopupStack.Contains(lastPage))
                        {
                            await popupNavigationInstance.RemovePageAsync(lastPage, false).ConfigureAwait(false);
                        }
                    });
                }

                return true;
            }
            else
            {
                backPressedHandler?.Invoke();
                return false;
            }
        }

        /// <summary>
        /// Passes the base implementation as the fallback, so default back navigation happens only
        /// when no popup other than a toast is open.
        /// </summary>
        public override void OnBackPressed()
        {
            SendBackPressed(base.OnBackPressed);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before SetOrientation, which reads this field.
            _isTablet = IsTablet();

            SetOrientation();
        }

        protected void SetOrientation()
        {
            if (_isTablet)
            {
                return;
            }

            // API 18 and later use UserPortrait, which also follows the user's rotation
            // preference; older versions use SensorPortrait.
            if ((int)Build.VERSION.SdkInt >= 18)
            {
                RequestedOrientation = Android.Content.PM.ScreenOrientation.UserPortrait;
            }
            else
            {
                RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
            }

        }

        protected bool IsTablet()
        {
            // Reads a boolean resource, so the result depends on which resource qualifier set
            // matches the device configuration.
            return Resources.GetBoolean(global::App.Droid.Resource.Boolean.isTablet);
        }

        /// <summary>
        /// On API 21+, colors the status bar by connection state and the navigation bar from theme
        /// colors. On API 23+, it sets or clears the light-status-bar flag so the icons contrast
        /// with the bar. A transparent online or offline color leaves the current status bar color
        /// alone. Errors are logged, not thrown.
        /// </summary>
        public void SetStatusBarColor(bool isConnected)
        {
            try
            {
                if (Window == null)
                {
                    return;
                }

                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    var c = isConnected ? GuiHelper.Colors.AndroidStatusBarOnline : GuiHelper.Colors.AndroidStatusBarOffline;
                    if (c != Color.Transparent)
                    {
                        Window.SetStatusBarColor(c.ToAndroid());
                    }

                    var nc = GuiHelper.Colors.AndroidNavigationBarColor;
                    Window.SetNavigationBarColor(nc.ToAndroid());
                }

                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    if (Window.DecorView == null)
                    {
                        return;
                    }

                    // Reads the current flags and toggles only the light-status-bar bit, so the
                    // other visibility flags survive.
                    int flags = (int)Window.DecorView.SystemUiVisibility;
                    if (!GuiHelper.Colors.IsStatusBarDark)
                    {
                        flags |= (int)SystemUiFlags.LightStatusBar;
                    }
                    else
                    {
                        flags &= ~(int)SystemUiFlags.LightStatusBar;
                    }

                    Window.DecorView.SystemUiVisibility = (StatusBarVisibility)flags;
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            // The Menu key release is consumed and broadcast, so it never reaches the base
            // handler.
            if (keyCode == Keycode.Menu)
            {
                MessagingCenter.Instance.Send<AppMainActivity>(this, MenuButtonEvent);
                return true;
            }
            return base.OnKeyUp(keyCode, e);
        }

        protected void InitFormsActivity()
        {
            // Skips initialization when Forms already holds this activity as its context, so a
            // repeated call from the same activity does not initialize Popup, Forms and Essentials
            // again.
            if (Forms.Context != this)
            {
                Rg.Plugins.Popup.Popup.Init(this);
                Forms.Init(this, null);
                Xamarin.Essentials.Platform.Init(this, null);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Hands permission results to Xamarin.Essentials so its pending permission requests
            // complete; the base activity implementation is not called.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #region OnNewIntent

        protected override void OnNewIntent(Intent intent)
        {
            // Replacing Intent first means the OnResume that follows a new intent sees the same
            // object. SameIntent then recognizes it and skips a second dispatch.
            Intent = intent;

            base.OnNewIntent(intent);

            ProcessIntent(intent, true);
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            Logger.Info(this, "OnResume");

            base.OnResume();

            // Handles the launch intent or the one stored by OnNewIntent; fromNew is false on this
            // path.
            ProcessIntent(Intent);
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            Logger.Info(this, "OnRestart");
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Closes any toast still shown by the Android dialog service before teardown; if the
        /// resolved service is another type, nothing is closed.
        /// </summary>
        protected override void OnDestroy()
        {
            (Resolver.Resolve<IUserDialog>() as AndroidUserDialog)?.TryToCloseCurrentToast();

            base.OnDestroy();
        }

        /// <summary>
        /// The last intent passed on to ProcessIntentImpl, which SameIntent compares against to
        /// drop repeats.
        /// </summary>
        private Intent _prevIntent;

        /// <summary>
        /// Subclasses act on an intent here; fromNew is true only for intents arriving through
        /// OnNewIntent.
        /// </summary>
        protected abstract void ProcessIntentImpl(Intent intent, bool fromNew = false);

        /// <summary>
        /// Filters before dispatch. It ignores intents relaunched from the recents list, so an old
        /// deep link is not replayed, and it also drops null intents, intents with neither extras
        /// nor data, and a repeat of the last handled intent. Exceptions from the filter or the
        /// subclass are caught and discarded.
        /// </summary>
        protected void ProcessIntent(Intent intent, bool fromNew = false)
        {
            if (intent != null && intent.Flags.HasFlag(ActivityFlags.LaunchedFromHistory))
            {
                return; //check FLAG_ACTIVITY_LAUNCHED_FROM_HISTORY https://developer.android.com/reference/android/content/Intent.html#FLAG_ACTIVITY_LAUNCHED_FROM_HISTORY
            }
            try
            {
                if (intent == null)
                {
                    return;
                }

                if (intent.Extras == null && intent.Data == null)
                {
                    return;
                }

                if (SameIntent(_prevIntent, intent))
                {
                    return;
                }

                // Recorded before dispatch, so an intent whose handling throws still counts as
                // handled the next time it is seen.
                _prevIntent = intent;

                ProcessIntentImpl(intent, fromNew);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns true only when both arguments are the same object and its action, data and
        /// filter fields match; two distinct intents with identical content return false.
        /// </summary>
        private static bool SameIntent(Intent a, Intent b)
        {
            if (a == null || b == null)
            {
                return false;
            }

            if (a == b)
            {
                if (a.Action == b.Action && a.Data == b.Data && a.FilterEquals(b))
                {
                    return true;
                }
            }

            return false;
        }
#endregion

        /// <summary>
        /// Channel id constant for a silent channel; the creation methods below take the id from
        /// their name argument.
        /// </summary>
        public const string NotificationSilentChannelId = "notificationSilentChannel";

        /// <summary>
        /// On API 26+, registers a high-importance channel whose id is name and whose display name
        /// is description, with a badge, accent-colored light and private lockscreen visibility.
        /// Non-silent channels play uri and, when vibrate is set, buzz once. Silent channels
        /// disable both sound and vibration. Android keeps the existing sound and vibration when an
        /// existing channel id is created again.
        /// </summary>
        protected void CreateNotificationChannel(Android.Net.Uri uri, string name, string description, bool silent = false, bool vibrate = true)
        {
            try
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                {
                    var channel = new NotificationChannel(name, description, NotificationImportance.High);
                    channel.SetShowBadge(true);
                    channel.EnableLights(true);
                    channel.LightColor = GuiHelper.Colors.Accent.ToAndroid();
                    channel.LockscreenVisibility = NotificationVisibility.Private;

                    if (!silent)
                    {
                        if (vibrate)
                        {
                            channel.EnableVibration(true);
                            // The pattern is delay, on, off, on … in ms: no delay, then one
                            // 1000 ms vibration.
                            channel.SetVibrationPattern(new long[] { 0, 1000 });
                        }
                        channel.SetSound(uri, null);
                    }
                    else
                    {
                        channel.EnableVibration(false);
                        channel.SetSound(null, null);
                    }

                    using (var notificationManager = (NotificationManager)GetSystemService(NotificationService))
                    {
                        notificationManager.CreateNotificationChannel(channel);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are reported to tracking rather than thrown, so the app continues
                // without the channel.
                Tracker.Report(e);
            }
        }

        /// <summary>
        /// Works like CreateNotificationChannel but is set up for calls: the channel is public on
        /// the lockscreen, always vibrates once for 1000 ms, and plays uri as a ringtone-type sound
        /// on the ring stream.
        /// </summary>
        protected void CreateCallNotificationChannel(Android.Net.Uri uri, string name, string description)
        {
            try
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                {
                    var channel = new NotificationChannel(name, description, NotificationImportance.High);
                    channel.LockscreenVisibility = NotificationVisibility.Public;

                    channel.EnableVibration(true);
                    channel.SetVibrationPattern(new long[] { 0, 1000 });

                    channel.SetSound(uri, new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetLegacyStreamType(Android.Media.Stream.Ring).SetUsage(AudioUsageKind.NotificationRingtone).Build());

                    using (var notificationManager = (NotificationManager)GetSystemService(NotificationService))
                    {
                        notificationManager.CreateNotificationChannel(channel);
                    }
                }
            }
            catch (Exception e)
            {
                Tracker.Report(e);
            }
        }

        /// <summary>
        /// Deletes the channel whose id is name on API 26+; on earlier versions nothing happens.
        /// </summary>
        protected void RemoveNotificationChannel(string name)
        {
            try
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                {
                    using (var notificationManager = (NotificationManager)GetSystemService(NotificationService))
                    {
                        notificationManager.DeleteNotificationChannel(name);
                    }
                }
            }
            catch (Exception e)
            {
                Tracker.Report(e);
            }
        }

        /// <summary>
        /// Connects to an NDEF-capable tag and returns the first record's URI. It prefers a fresh
        /// read and falls back to the message cached at discovery when the read gives null. Returns
        /// null when the tag lacks NDEF, holds no URI record, or any step throws.
        /// </summary>
        protected static System.Uri TryReadLinkFromTag(Tag tag)
        {
            try
            {
                //getTechList() returns array of technologies, check for Ndef support:
                if (tag.GetTechList() is string[] techList && techList.Contains("android.nfc.tech.Ndef"))
                {
                    //if tags contains Ndef data - reading:
                    using (Ndef ndef = Ndef.Get(tag))
                    {
                        // Ndef.Get returns null for a tag it cannot treat as NDEF.
                        if (ndef != null)
                        {
                            ndef.Connect();
                            var result = TryReadUriFromNdef(ndef.NdefMessage??ndef.CachedNdefMessage);
                            if (result != null) return result;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Exception(tag, ex);
            }

            return null;
        }

        /// <summary>
        /// Converts the first record to an Android URI and then to a System.Uri. A null message, an
        /// empty record list or a non-URI record yields null, and a string System.Uri rejects is
        /// logged and also yields null.
        /// </summary>
        private static System.Uri TryReadUriFromNdef(NdefMessage msg)
        {
            try
            {
                Android.Net.Uri uri = msg?.GetRecords()?.FirstOrDefault()?.ToUri();
                if (uri != null)
                {
                    Logger.Info(msg, $"NdefMessage {uri}");

                   return new System.Uri(uri.ToString());
                }
               
            }
            catch (Exception ex)
            {
                Logger.Exception(msg, ex);
            }

            return null;
        }

        /// <summary>
        /// For tag-discovered or tech-discovered intents that carry a tag, passes the tag to
        /// ReadNfcTag and strips the tag extra so later processing of the same intent does not read
        /// it again. Returns false in every other case.
        /// </summary>
        protected bool HandleNfcTag(Intent intent)
        {
            if (intent?.Action == NfcAdapter.ActionTagDiscovered
                || intent?.Action == NfcAdapter.ActionTechDiscovered)
            {
                if (intent.GetParcelableExtra(NfcAdapter.ExtraTag) is Tag nfcTag)
                {
                    ReadNfcTag(nfcTag);
                    intent.Extras.Remove(NfcAdapter.ExtraTag);
                    intent.RemoveExtra(NfcAdapter.ExtraTag);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the intent's data string into an event through the overridable TryGetEventFromUri,
        /// using a deep-link source, and passes the event to the app model. Returns false when no
        /// event results or anything throws, including for a null intent.
        /// </summary>
        protected bool HandleUriEvent(Intent intent)
        {
            try
            {
                var data = intent.Data?.ToString();
                var evt = TryGetEventFromUri(data, EventSource.DeepLink);
                if (evt != null)
                {
                    Logger.Info(this, "UriIncomingEvent " + data);
                    AppModel.Instance.OnIncomingEvent(evt);
                   
                    return true;
                }
                
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to act on a scanned tag.
        /// </summary>
        protected virtual void ReadNfcTag(Tag tag)
        {
            
        }

        /// <summary>
        /// Recognizes no URI by default, so HandleUriEvent returns false unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual UriIncomingEvent TryGetEventFromUri(string data, EventSource src)
        {
            return null;
        }
    }
}
