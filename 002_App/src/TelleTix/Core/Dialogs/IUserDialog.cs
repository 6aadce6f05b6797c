/*
 * User dialogs: alerts, confirms, toasts, a local notification, action sheets, progress and
 * loading dialogs, and a text prompt.
 */
namespace TelleTix.Core.Dialogs {
    using global::App.Core.Dialogs;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public interface IUserDialog {
        Task Alert(string str);
        Task<bool> Confirm(string str, string no = null, string yes = null);
        void Toast(string title, int timeoutMs = 2000);
        void ToastError(string title, int timeoutMs = 2000);
        void LocalNotification(string title);
        /// <summary>
        /// Both ActionSheet overloads take a params array, one of strings and one of
        /// ActionSheetItem, and both return a string.
        /// </summary>
        Task<string> ActionSheet(string title, string cancel, params string[] buttons);
        Task<string> ActionSheet(string title, string cancel, params ActionSheetItem[] buttons);
        /// <summary>
        /// Progress and Loading return an IProgressDialog, which is IDisposable; show defaults to
        /// true, and onCancel is an Action.
        /// </summary>
        IProgressDialog Progress(string title, Action onCancel, bool show = true);
        IProgressDialog Loading(string title, Action onCancel, bool show = true, string cancel = null);
        Task<string> Prompt(string title, string text = null);
    }
}
