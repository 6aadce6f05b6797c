/*
 * Static shortcuts to the IUserDialog service, which is resolved from the container on every call,
 * so each call uses whatever implementation is registered at that moment.
 */
using System;
using System.Threading.Tasks;
using App.Core.Dialogs;
using TelleTix.Core.Ioc;
using Resx;

namespace TelleTix.Core.Dialogs
{
    public static class UserDialogsHelper
    {
        public const string LinkPattern = @"\b(https?:\/\/|www\.)([\w.\-+%/?&@$=!#*,_;:~]+[^.,()><'\s])(\(([\w.\-+%\/?&@$=!#*,_();:~])+\))*(?=([\s.,()><']+?)|$)";

        private static IUserDialog Helper => Resolver.Resolve<IUserDialog>();

        public static Task Alert(string str)
        {
            return Helper.Alert(str);
        }

        public static Task<bool> Confirm(string str, string no = null, string yes = null)
        {
            // Missing button captions fall back to the localized No and Yes texts.
            return Helper.Confirm(str, no ?? SR.No, yes ?? SR.Yes);
        }

        public static IProgressDialog Progress(string title, Action onCancel, bool show = true)
        {
            return Helper.Progress(title, onCancel, show);
        }

        public static IProgressDialog Loading(string title, Action onCancel, bool show = true)
        {
            return Helper.Loading(title, onCancel, show);
        }

        public static Task<string> ActionSheet(string title, string cancel, params string[] buttons)
        {
            return Helper.ActionSheet(title, cancel, buttons);
        }

        public static void ToastError(string title, int timeoutMs = 2000)
        {
            Helper.ToastError(title, timeoutMs);
        }

        public static void Toast(string title, int timeoutMs)
        {
            Helper.Toast(title, timeoutMs);
        }

        public static void Toast(string title)
        {
            Helper.Toast(title, 2000);
        }
    }
}
