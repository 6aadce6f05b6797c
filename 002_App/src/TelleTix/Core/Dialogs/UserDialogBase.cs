/*
 * Base for platform dialog services. Subclasses supply alerts, confirms, toasts, action sheets,
 * progress dialogs and prompts, and they can route alerts, confirms and toasts to the popup
 * service through the protected Common helpers. Those helpers resolve IPopupDialogs from the
 * container on each call. The base fills in two defaults: an action sheet built from items, and a
 * local notification shown as a toast.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Dialogs;
using App.Core.Popup;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;

namespace TelleTix.Core.Dialogs
{
    public abstract class UserDialogBase : IUserDialog
    {
        public abstract Task Alert(string str);

        public abstract Task<bool> Confirm(string str, string no = null, string yes = null);

        public virtual Task<string> ActionSheet(string title, string cancel, params ActionSheetItem[] buttons)
        {
            // Icons are dropped; only each item's Text reaches the string overload, in the same
            // order.
            return ActionSheet(title, cancel, buttons.Select(x => x.Text).ToArray());
        }

        public abstract void Toast(string title, int timeoutMs = 2000);

        public abstract void ToastError(string title, int timeoutMs = 2000);

        protected Task CommonAlert(string str)
        {
            var h = Resolver.Resolve<IPopupDialogs>();
            return h.Alert(str);
        }

        protected Task<bool> CommonConfirm(string str, string no = null, string yes = null)
        {
            var h = Resolver.Resolve<IPopupDialogs>();
            return h.Confirm(str, no, yes);
        }

        protected void CommonToast(string title, int timeoutMs = 2000)
        {
            // Toast failures, including a failed resolve, are logged and swallowed, while
            // CommonAlert and CommonConfirm let them reach the caller.
            try
            {
                var h = Resolver.Resolve<IPopupDialogs>();
                h.Toast(title, timeoutMs, null);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        protected void CommonToastError(string title, int timeoutMs = 2000)
        {
            try
            {
                var h = Resolver.Resolve<IPopupDialogs>();
                h.ToastError(title, timeoutMs);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        public abstract Task<string> ActionSheet(string title, string cancel, params string[] buttons);

        public abstract IProgressDialog Progress(string title, Action onCancel, bool show = true);

        public abstract IProgressDialog Loading(string title, Action onCancel, bool show = true, string cancel = null);

        public abstract Task<string> Prompt(string title, string text = null);

        public virtual void LocalNotification(string title)
        {
            // By default the title is shown as a toast for five seconds.
            Toast(title, 5000);
        }
    }
}
