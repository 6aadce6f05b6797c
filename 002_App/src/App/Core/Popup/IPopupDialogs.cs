/*
 * Popup UI: toasts, alerts, confirmations, pickers and filters.
 */
namespace App.Core.Popup {
    using System;
    using System.Threading.Tasks;
    using global::Api.Core;
    using TelleTix.ViewModels;

    public interface IPopupDialogs {
        /// <summary>
        /// Toasts default to 2000 ms, which is two seconds; tap is an optional Action that defaults
        /// to null.
        /// </summary>
        void Toast(string title, int timeoutMs = 2000, Action tap = null);
        void ToastError(string title, int timeoutMs = 2000);
        Task Alert(string text);
        Task Alert(AlertViewModel model);
        /// <summary>
        /// The no and yes labels both default to null, and the awaited result is a bool.
        /// </summary>
        Task<bool> Confirm(string str, string no = null, string yes = null);

        Task<PickerListItem> Picker(PickerSettings sett);
        Task Filter(FilterModel model);
    }
}
