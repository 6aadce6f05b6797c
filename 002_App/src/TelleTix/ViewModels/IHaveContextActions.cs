/*
 * Context menu actions on a view model: get, clear, count and add MenuItems, with a change event.
 */
namespace TelleTix.ViewModels {
    using Xamarin.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    public interface IHaveContextActions {
        IList<MenuItem> GetContextActions();
        void ClearContextActions();
        int GetContextActionsCount();

        void AddContextAction(MenuItem i);
        /// <summary>
        /// The list overload has notify, which defaults to true, while the single-item overload has
        /// no such switch.
        /// </summary>
        void AddContextAction(List<MenuItem> items, bool notify = true);
        event NotifyCollectionChangedEventHandler ContextActionsChanged;
    }
}
