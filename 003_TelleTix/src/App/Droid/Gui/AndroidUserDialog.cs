/*
 * Android implementation of the app's user dialog abstraction, built on Acr.UserDialogs. Alerts,
 * confirms and toasts are passed to the shared base helpers. Action sheets and prompts turn
 * callback-driven dialogs into awaitable tasks through a TaskCompletionSource. They are shown as
 * an AppCompat dialog fragment when the current activity supports it, and as a plain dialog built
 * on the UI thread otherwise. Progress and loading dialogs are created directly against the
 * current activity.
 */
using System;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using App.Core.Dialogs;
using Acr.UserDialogs;
using Acr.UserDialogs.Builders;
using Acr.UserDialogs.Fragments;
using Android.App;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Core.Model;
using Google.Android.Material.Snackbar;
using TelleTix.Core.Logging;
using Xamarin.Essentials;
using Activity = Android.App.Activity;
using Ext = Acr.UserDialogs.Extensions;

namespace App.Droid.Gui
{
    public class AndroidUserDialog : UserDialogBase
    {
        private Snackbar _currentToast;

        /// <summary>
        /// This tag is used for every fragment shown through ShowDialog.
        /// </summary>
        public static string FragmentTag { get; set; } = "UserDialogs";

        public override Task Alert(string str)
        {
            return CommonAlert(str);
        }


        public override Task<bool> Confirm(string str, string no = null, string yes = null)
        {
            return CommonConfirm(str, no, yes);
        }

        public override void Toast(string title, int timeoutMs = 2000)
        {
            CommonToast(title, timeoutMs);
        }

        public override void ToastError(string title, int timeoutMs = 2000)
        {
            CommonToastError(title, timeoutMs);
        }

        public override async Task<string> ActionSheet(string title, string cancel, params ActionSheetItem[] buttons)
        {
            try
            {
                // The sheet's callbacks complete this task. Because TrySetResult is used, only the
                // first tap counts and later taps are ignored.
                var tcs = new TaskCompletionSource<string>();
                var config = new ActionSheetConfig();
                if (title != null)
                    config.Title = title;

                // A missing cancel option throws, but the catch below turns that into a null
                // result.
                if (cancel == null)
                    throw new ArgumentException("You must have a cancel option for the async version");

                config.SetCancel(cancel, () => tcs.TrySetResult(cancel));

                foreach (var btn in buttons)
                {
                    // Each button completes the task with its own text. If a button's text equals
                    // the cancel text, that tap also ends up as null.
                    config.Add(btn.Text, () => tcs.TrySetResult(btn.Text), btn.Icon);
                }

                var ds = ActionSheet(config);

                var result = await tcs.Task.ConfigureAwait(false);

                // Both cancel and an empty selection come back as null. For example, with cancel
                // "Back" and buttons "A" and "B", tapping "B" returns "B" and tapping "Back"
                // returns null.
                return string.IsNullOrEmpty(result) || result == cancel ? null : result;
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        public override async Task<string> ActionSheet(string title, string cancel, params string[] buttons)
        {
            try
            {

                var tcs = new TaskCompletionSource<string>();
                var config = new ActionSheetConfig();
                if (title != null)
                    config.Title = title;

                if (cancel == null)
                    throw new ArgumentException("You must have a cancel option for the async version");

                config.SetCancel(cancel, () => tcs.TrySetResult(cancel));

                foreach (var btn in buttons)
                    config.Add(btn, () => tcs.TrySetResult(btn));


                var ds = ActionSheet(config);

                var result = await tcs.Task.ConfigureAwait(false);

                return string.IsNullOrEmpty(result) || result == cancel ? null : result;
            }
            catch (Exception ex)
            {

            }

            return null;
        }

        private IDisposable ActionSheet(ActionSheetConfig config)
        {
            // The dialog is shown against whichever activity is in front at call time.
            var activity = Platform.CurrentActivity;

            if (activity is AppCompatActivity ac)
                return ShowActionSheet(ac, config);

            // When the activity is not an AppCompatActivity, the sheet is built and shown on the
            // UI thread by Show.
            return Show(activity, () => GetActionSheetBuilder().Build(activity, config));
        }

        /// <summary>Builds the action sheet dialog</summary>
        protected virtual IAlertDialogBuilder<ActionSheetConfig> GetActionSheetBuilder()
            => new ActionSheetBuilder();

        /// <summary>Shows the action sheet dialog for the specific activity</summary>
        protected virtual IDisposable ShowActionSheet(AppCompatActivity act, ActionSheetConfig config)
            => ShowDialog<ActionSheetAppCompatDialogFragment, ActionSheetConfig>(act, config);

        public override IProgressDialog Progress(string title, Action onCancel, bool show = true)
        {

            // IsDeterministic set to true gives a percentage-style progress dialog, while Loading
            // sets it to false for an indeterminate spinner. The cancel text here always comes
            // from the resource string.
            var progressDialogConfig = new ProgressDialogConfig
            {
                Title = title ?? ProgressDialogConfig.DefaultTitle,
                AutoShow = show,
                CancelText = Resx.SR.Alert_Confirm_Cancel,
                MaskType = ProgressDialogConfig.DefaultMaskType,
                IsDeterministic = true,
                OnCancel = onCancel
            };

            var dialog = CreateDialogInstance(progressDialogConfig);
            // The title is assigned again on the created instance, and the dialog is shown only
            // when show is true. Otherwise the caller must call Show on the returned dialog.
            dialog.Title = progressDialogConfig.Title;
            if (progressDialogConfig.AutoShow)
                dialog.Show();

            return dialog;
        }

        public override IProgressDialog Loading(string title, Action onCancel, bool show = true, string cancel = null)
        {
            var progressDialogConfig = new ProgressDialogConfig
            {
                Title = title ?? ProgressDialogConfig.DefaultTitle,
                AutoShow = show,
                CancelText = cancel ?? Resx.SR.Alert_Confirm_Cancel,
                MaskType = ProgressDialogConfig.DefaultMaskType,
                IsDeterministic = false,
                OnCancel = onCancel
            };

            // Same construction as Progress, except that the caller may supply the cancel text.
            var dialog = CreateDialogInstance(progressDialogConfig);
            dialog.Title = progressDialogConfig.Title;
            if (progressDialogConfig.AutoShow)
                dialog.Show();

            return dialog;
        }

        private static IProgressDialog CreateDialogInstance(ProgressDialogConfig config)
        {
            var act = Platform.CurrentActivity;
            // The dialog is bound to the activity that is current at creation time.
            return new Acr.UserDialogs.ProgressDialog(config, act);
        }


        public override async Task<string> Prompt(string title, string text = null)
        {
            var config = new PromptConfig
            {
                Text = text,
                Title = title,
                OkText = "OK",
                CancelText = Resx.SR.Alert_Confirm_Cancel,
            };

            var tcs = new TaskCompletionSource<PromptResult>();
            // The task completes on the first OK or cancel action.
            config.OnAction = x => tcs.TrySetResult(x);
            var disp = Prompt(config);

            var result = await tcs.Task.ConfigureAwait(false);
            // Cancelled prompts return null. An OK with empty input returns the text as entered.
            return result.Ok ? result.Text : null;
        }
        private IDisposable Prompt(PromptConfig config)
        {
            var activity = Platform.CurrentActivity;

            if (activity is AppCompatActivity ac)
                return ShowDialog<PromptAppCompatDialogFragment, PromptConfig>(ac, config);

            return Show(activity, () => new PromptBuilder().Build(activity, config));

        }

        public void TryToCloseCurrentToast()
        {
            try
            {
                // This dismisses the snackbar stored in _currentToast, if any, and clears the
                // field. Exceptions during dismissal are swallowed.
                _currentToast?.Dismiss();
                _currentToast = null;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>Calls the dialog function back on the Activity if it exists or during the first activity created so that context is available for the user dialog call</summary>
        /// <param name="activity"></param>
        /// <param name="dialogBuilder"></param>
        /// <param name="supportLinks"></param>
        /// <returns></returns>
        protected IDisposable Show(Activity activity, Func<Dialog> dialogBuilder, bool supportLinks = false)
        {
            // The dialog is assigned inside the UI-thread callback. The returned disposable
            // dismisses whatever dialog was stored there, also on the UI thread.
            Dialog dialog = null;
            Ext.SafeRunOnUi(activity, () =>
            {
                dialog = dialogBuilder();
                dialog.Show();
                if (supportLinks)
                {
                    // Only the standard Android message view is looked up, and its links are
                    // enabled through AndroidAlertHelper.
                    var foundView = (TextView)dialog.FindViewById(Android.Resource.Id.Message);
                    AndroidAlertHelper.UpdateTv(foundView);
                }
            });
            return new DisposableAction(() => Ext.SafeRunOnUi(activity, dialog.Dismiss));
        }

        /// <summary>Shows a sfc of class T with configuration of type TConfig for the given AppCompatActivity</summary>
        protected IDisposable ShowDialog<TFragment, TConfig>(AppCompatActivity activity, TConfig config)
            where TFragment : AbstractAppCompatDialogFragment<TConfig>
            where TConfig : class, new()
        {
            // The fragment type needs a public parameterless constructor for Activator to create
            // it.
            var frag = (TFragment)Activator.CreateInstance(typeof(TFragment));
            Ext.SafeRunOnUi(activity, () =>
            {
                // The config is attached before Show so that the fragment has it when it builds
                // its dialog.
                frag.Config = config;
                frag.Show(activity.SupportFragmentManager, FragmentTag);
            });

            // Disposing dismisses the fragment on the UI thread.
            return new DisposableAction(() => Ext.SafeRunOnUi(activity, frag.Dismiss));
        }

        private static void Cancel<TResult>(IDisposable disp, TaskCompletionSource<TResult> tcs)
        {
            // The dialog is dismissed first, then the awaiting task is moved to the cancelled
            // state.
            disp.Dispose();
            tcs.TrySetCanceled();
        }
    }
}
