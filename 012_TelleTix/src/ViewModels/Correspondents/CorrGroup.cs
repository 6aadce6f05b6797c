/*
 * A collapsible list group of correspondent items. The constructor sorts the caller's list in
 * place by nick, ascending, and keeps it as the group's full contents. Whenever Open changes, the
 * visible contents are cleared and refilled with those items, but only when the group is open.
 * ToggleCommand flips Open and sends the new state for this group's id to the user's correspondent
 * groups.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using App.Core.Exceptions;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using Xamarin.Forms;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.Correspondents
{
    public class CorrGroup : Group<CorrListItem>
    {
        public CorrGroup(TalvoTorWebModelsCorrespondentGroupGroup g, System.Collections.Generic.List<CorrListItem> items, QuaritroUserModel user)
        {
            Item = g;
            _items = items;
            _items.Sort(SortExpressionComparer<CorrListItem>.Ascending(x => x.Item.Nick));
            IsVisible = true;
            ToggleCommand = new Command(() =>
            {
                Open = !Open;
                // The server call is queued on a thread-pool thread, so the command returns
                // without waiting for it; its result goes through Wrap.
                ThreadPool.QueueUserWorkItem(async s => await user.CorrespondentGroups.Change(g.Id, Open).Wrap().ConfigureAwait(false));
            });
            this.MyWhenAnyPropertyChanged(nameof(Open)).Subscribe(x =>
            {
                // The group is always cleared first, so repeated toggles never add the items
                // twice.
                Clear();
                if (x.Open)
                    AddRange(_items);
            });
        }

        /// <summary>
        /// The same list instance the constructor received, already sorted; opening the group
        /// always shows it in full.
        /// </summary>
        private readonly System.Collections.Generic.List<CorrListItem> _items;

        private bool isVisible;
        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsVisible)));
            }
        }

        public ICommand ToggleCommand { get; set; }

        public override bool Equals(object obj)
        {
            // Two groups are equal only when the base comparison holds and the id, Expanded and
            // CanDelete of their Item all match.
            if (!(obj is CorrGroup cg))
                return false;
            return base.Equals(cg) && Item.Id == cg.Item.Id && Item.Expanded == cg.Item.Expanded && Item.CanDelete == cg.Item.CanDelete;
        }

        public override int GetHashCode()
        {
            // Every instance returns the same hash, so hash-based collections rely entirely on
            // Equals to tell groups apart.
            return 0;
        }

        public TalvoTorWebModelsCorrespondentGroupGroup Item { get; set; }

        private bool _open;
        public bool Open
        {
            get { return _open; }
            set
            {
                _open = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Open)));
            }
        }
    }
}
