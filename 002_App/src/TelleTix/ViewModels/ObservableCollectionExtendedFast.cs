using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DynamicData;
using DynamicData.Binding;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// A DynamicData binding target that reports a range added or removed as one notification
    /// carrying all its items. Lists that cannot take a multi-item removal (grouped lists) set
    /// SupportsBatchRemove to false and get one notification per removed item.
    /// </summary>
    public class ObservableCollectionExtendedFast<T> : ObservableCollectionExtended<T>, IExtendedList<T>
    {
        public ObservableCollectionExtendedFast()
        {
        }

        public ObservableCollectionExtendedFast(IEnumerable<T> items) : base(items)
        {
        }

        public bool SupportsBatchRemove { get; set; } = true;

        public new void AddRange(IEnumerable<T> collection)
        {
            InsertRange(collection, Count);
        }

        public new void InsertRange(IEnumerable<T> collection, int index)
        {
            var added = collection.ToList();
            if (added.Count == 0)
            {
                return;
            }

            CheckReentrancy();
            for (var i = 0; i < added.Count; i++)
            {
                Items.Insert(index + i, added[i]);
            }

            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (IList) added, index));
        }

        public new void RemoveRange(int index, int count)
        {
            if (!SupportsBatchRemove)
            {
                for (var i = 0; i < count; i++)
                {
                    RemoveAt(index);
                }

                return;
            }

            if (count == 0)
            {
                return;
            }

            CheckReentrancy();
            var removed = Items.Skip(index).Take(count).ToList();
            for (var i = 0; i < count; i++)
            {
                Items.RemoveAt(index);
            }

            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (IList) removed, index));
        }

        private void RaiseChanged(NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(e);
        }
    }
}
