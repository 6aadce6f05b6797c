using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace App.Utils
{
    /// <summary>
    /// An ObservableCollection that adds many items with one Reset notification instead of one
    /// notification per item, so a bound list is laid out once.
    /// </summary>
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items) => AddRange(items, true);

        /// <summary>
        /// Without notify the items are added silently; the list learns of them with the next
        /// notification.
        /// </summary>
        public void AddRange(IEnumerable<T> items, bool notify)
        {
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            if (!notify)
                return;

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
