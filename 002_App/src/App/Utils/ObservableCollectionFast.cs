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
        public void AddRange(IEnumerable<T> items) => AddRange(items, false);

        /// <summary>
        /// With replace the items held are dropped first (a page's tabs, menu or fields set
        /// again on reload).
        /// </summary>
        public void AddRange(IEnumerable<T> items, bool replace)
        {
            CheckReentrancy();
            if (replace)
                Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
