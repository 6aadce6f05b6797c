// Stand-in for Acr.UserDialogs' Android part (the builder interface stands in-tree in
// 003/src/Acr and is compiled here; the fork's ProgressDialog is the app's own, in 003 too):
// action sheets and prompts built as alert dialogs, shown directly or through a dialog fragment.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;

namespace Acr.UserDialogs
{
    public static class Extensions
    {
        /// <summary>Runs the action on the activity's UI thread; a failure there is dropped.</summary>
        public static void SafeRunOnUi(this Activity activity, Action action)
        {
            activity.RunOnUiThread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }
            });
        }
    }

    /// <summary>The rows of an action sheet whose options have icons.</summary>
    public class ActionSheetListAdapter : Java.Lang.Object, IListAdapter
    {
        private readonly ActionSheetConfig _config;

        public ActionSheetListAdapter(Context context, int resource, int textViewResourceId, ActionSheetConfig config)
            => _config = config;

        public int Count => _config.Options.Count;
    }
}

namespace Acr.UserDialogs.Builders
{
    public class ActionSheetBuilder : IAlertDialogBuilder<ActionSheetConfig>
    {
        /// <summary>A list of the options; tapping one or the cancel button runs its action.</summary>
        public Dialog Build(Activity activity, ActionSheetConfig config)
        {
            var builder = new AlertDialog.Builder(activity);
            if (config.Title != null)
                builder.SetTitle(config.Title);
            builder.SetItems(config.Options.Select(x => (Java.Lang.ICharSequence)new Java.Lang.String(x.Text)).ToArray(),
                (s, a) => config.Options[a.Which].Action?.Invoke());
            if (config.Cancel != null)
                builder.SetNegativeButton(config.Cancel.Text, (s, a) => config.Cancel.Action?.Invoke());
            return builder.Create();
        }

        public Dialog Build(AppCompatActivity activity, ActionSheetConfig config) => Build((Activity)activity, config);
    }

    public class PromptBuilder : IAlertDialogBuilder<PromptConfig>
    {
        /// <summary>A text field with OK and cancel; either button reports the field's text.</summary>
        public Dialog Build(Activity activity, PromptConfig config)
        {
            var input = new EditText(activity) { TextFormatted = new Java.Lang.String(config.Text ?? string.Empty) };
            return new AlertDialog.Builder(activity)
                .SetTitle(config.Title ?? string.Empty)
                .SetView(input)
                .SetPositiveButton(config.OkText, (s, a) => config.OnAction?.Invoke(new PromptResult(true, input.TextFormatted.ToString())))
                .SetNegativeButton(config.CancelText, (s, a) => config.OnAction?.Invoke(new PromptResult(false, input.TextFormatted.ToString())))
                .Create();
        }

        public Dialog Build(AppCompatActivity activity, PromptConfig config) => Build((Activity)activity, config);
    }
}

namespace Acr.UserDialogs.Fragments
{
    using Acr.UserDialogs.Builders;

    /// <summary>Shows the dialog its subclass builds from Config over the current activity.</summary>
    public abstract class AbstractAppCompatDialogFragment<TConfig> : Java.Lang.Object where TConfig : class, new()
    {
        private Dialog _dialog;

        public TConfig Config { get; set; }

        protected AppCompatActivity AppCompatActivity { get; private set; }

        public void Show(FragmentManager manager, string tag)
        {
            AppCompatActivity = Xamarin.Essentials.Platform.CurrentActivity as AppCompatActivity;
            _dialog = CreateDialog(Config);
            _dialog.Show();
        }

        public void Dismiss() => _dialog?.Dismiss();

        protected abstract Dialog CreateDialog(TConfig config);
    }

    public class ActionSheetAppCompatDialogFragment : AbstractAppCompatDialogFragment<ActionSheetConfig>
    {
        protected override Dialog CreateDialog(ActionSheetConfig config) => new ActionSheetBuilder().Build(AppCompatActivity, config);
    }

    public class PromptAppCompatDialogFragment : AbstractAppCompatDialogFragment<PromptConfig>
    {
        protected override Dialog CreateDialog(PromptConfig config) => new PromptBuilder().Build(AppCompatActivity, config);
    }
}
