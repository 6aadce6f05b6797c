// Stand-in for Acr.UserDialogs (the portable configs; the in-tree builder interface in 003 is the
// library's too): what an action sheet, a progress dialog and a prompt show and call back.
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null, string icon = null)
        {
            Text = text;
            Action = action;
            ItemIcon = icon;
        }

        public string Text { get; set; }

        public Action Action { get; set; }

        public string ItemIcon { get; set; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }

        /// <summary>Icon shown beside every option that has none of its own.</summary>
        public string ItemIcon { get; set; }

        public ActionSheetOption Cancel { get; set; }

        public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();

        public ActionSheetConfig SetCancel(string text = null, Action action = null)
        {
            Cancel = new ActionSheetOption(text ?? "Cancel", action);
            return this;
        }

        public ActionSheetConfig Add(string text, Action action = null, string icon = null)
        {
            Options.Add(new ActionSheetOption(text, action, icon));
            return this;
        }
    }

    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }

    public class ProgressDialogConfig
    {
        public static string DefaultTitle { get; set; } = "Loading";

        public static MaskType DefaultMaskType { get; set; } = MaskType.Black;

        public string Title { get; set; } = DefaultTitle;

        public string CancelText { get; set; }

        public bool AutoShow { get; set; } = true;

        /// <summary>Shows a percentage when true, a spinner when false.</summary>
        public bool IsDeterministic { get; set; }

        public MaskType MaskType { get; set; } = DefaultMaskType;

        public Action OnCancel { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }

        public string Text { get; }
    }

    public class PromptConfig
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string OkText { get; set; } = "Ok";

        public string CancelText { get; set; } = "Cancel";

        public Action<PromptResult> OnAction { get; set; }
    }

    public class DisposableAction : IDisposable
    {
        private Action _action;

        public DisposableAction(Action action) => _action = action;

        /// <summary>Runs the action the first time only.</summary>
        public void Dispose()
        {
            var action = _action;
            _action = null;
            action?.Invoke();
        }
    }
}
