/*
 * Receives media-button broadcasts, maps the pressed key to a playback action name and starts a
 * service in this app's package by that action. Only key-down events for seven key codes are
 * handled. Headset hook and play/pause both map to toggle playback. Other keys and key-up events
 * are ignored. A failure to start the service is reported through Tracker rather than thrown.
 */
using System;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.App;
using TelleTix.Core.Tracking;

namespace Plugin.MediaManager
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { Intent.ActionMediaButton })]
    public class RemoteControlBroadcastReceiver : BroadcastReceiver
    {
        // Fully qualified name of the Java class backing this receiver, as the Android runtime
        // reports it.
        public string ComponentName => this.Class.Name;

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != Intent.ActionMediaButton) return;
            var keyEvent = (KeyEvent)intent.GetParcelableExtra(Intent.ExtraKeyEvent);
            // A press arrives as separate down and up events, so acting only on down sends each
            // action once.
            if (keyEvent.Action != KeyEventActions.Down) return;
            string action;
            switch (keyEvent.KeyCode)
            {
                case Keycode.Headsethook:
                case Keycode.MediaPlayPause:
                    action = "com.xamarin.action.TOGGLEPLAYBACK";
                    break;
                case Keycode.MediaPlay:
                    action = "com.xamarin.action.PLAY";
                    break;
                case Keycode.MediaPause:
                    action = "com.xamarin.action.PAUSE";
                    break;
                case Keycode.MediaStop:
                    action = "com.xamarin.action.STOP";
                    break;
                case Keycode.MediaNext:
                    action = "com.xamarin.action.NEXT";
                    break;
                case Keycode.MediaPrevious:
                    action = "com.xamarin.action.PREVIOUS";
                    break;
                default:
                    return;
            }

            try
            {
                // The service is reached by action name within this app's package.
                var controlIntent = new Intent(action);
                controlIntent.SetPackage(context.PackageName);

                context.StartService(controlIntent);
            }
            catch (Exception ex)
            {
                Tracker.Report(ex);
            }
        }
    }
}
