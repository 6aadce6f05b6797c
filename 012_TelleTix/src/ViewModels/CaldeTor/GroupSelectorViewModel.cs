/*
 * Presents the user's groups as a searchable list split into titled sections, and hands the tapped
 * group to a caller-supplied callback before the page removes itself. BindModel wraps each group
 * from the user's collection in a list item whose tap runs OnNavigate. It then filters those items
 * by the current search text, sorts them and stores the result in _results. Both the flat item
 * list and the sections are built from _results, so they always show the same filtered and sorted
 * set. Comparer places items for which PanelInvisible() is true after all others, then orders by
 * name.
 */
using App.Core.Extensions;
using DynamicData;
using DynamicData.Aggregation;
using DynamicData.Binding;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.Views.CaldeTor;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
    [RegisterViewAttribite(typeof(Views.CaldeTor.Groups))]
    public class GroupSelectorViewModel : ListViewModelBase<GroupListItem, DependeniesModel>
    {
        /// <summary>
        /// Receives the chosen item. When it is null, choosing an item only closes this page.
        /// </summary>
        public Func<GroupListItem, Task> Navigate { get; set; }

        private readonly QuaritroUserModel _user;
        private IObservableList<GroupListItem> _results;

        public GroupSelectorViewModel(QuaritroUserModel user)
            : base(true, false, true)
        {
            _user = user;
            Title = Resx.SR.CaldeTor_Groups_SelectTitle;

            UseCached = true;
            SearchPlaceholder = Resx.SR.Search_Placeholder;
            UpdateType = Api.Core.UpdateTimes.UpdateTimesIds.WmembersGroups;

            Model.AddDeps(_user.CaldeTor.Groups);
            GroupingEnabled = true;
        }

        private async Task OnNavigate(GroupListItem g)
        {
            if (Navigate != null)
                await Navigate(g).ConfigureAwait(true);
            // Runs after the callback completes, so any navigation the callback starts is pushed
            // before this page leaves the stack.
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }

        protected override void BindModel()
        {
            var all = _user.CaldeTor.Groups.Connect(this);
            // ClearAndReplace clears and refills the filtered list when the filter changes. A
            // resetThreshold of 50 means a batch of more than 50 changes is sent as a single
            // reset.
            _results = all
               .MyTransform(x => new GroupListItem(x, OnNavigate))
               .Filter(CreateSearchFilter(Filter), ListFilterPolicy.ClearAndReplace)
               .Sort(Comparer.Instance, SortOptions.None, resetThreshold: 50)
               .AsObservableList();

            SetSourceItems(_results.Connect());

            // Sections are keyed by each item's Group value, titled with that key and sorted by
            // title. The Filter step drops sections whose lists have become empty.
            SetSourceGroups(_results.Connect()
                .Transform(x => (ListItemBase)x)
                .GroupOn(arg => arg.Group)
                .Filter(x => x.List.Count > 0)
                .Transform(g =>
                {
					var group = new Group(g.List)
					{
						Title = g.GroupKey,
						ShortGroupName = g.GroupKey
                    };

                    return group;
                })
                .Sort(SortExpressionComparer<Group>.Ascending(x => x.Title), SortOptions.None, resetThreshold: 50));

            base.BindModel();
        }

        /// <summary>
        /// Reads SearchValueNormalized on every call. A null or empty search keeps every item.
        /// </summary>
        private bool Filter(GroupListItem c)
        {
            var str = SearchValueNormalized;
            if (string.IsNullOrEmpty(str))
                return true;

            return c.IsMatch(str);
        }

        private class Comparer : IComparer<GroupListItem>
        {
            public static readonly Comparer Instance = new Comparer();

            /// <summary>
            /// For example, if only a has PanelInvisible() true, the result is 1 and a sorts after
            /// b. If both or neither are true, the names decide.
            /// </summary>
            public int Compare(GroupListItem a, GroupListItem b)
            {
                if (a.Item.PanelInvisible() && b.Item.PanelInvisible())
                    return CompareInGroup(a, b);

                if (a.Item.PanelInvisible())
                    return 1;

                if (b.Item.PanelInvisible())
                    return -1;

                return CompareInGroup(a, b);
            }

            private static int CompareInGroup(GroupListItem a, GroupListItem b)
            {
                return CompareNames(a, b);
            }

            private static int CompareNames(GroupListItem a, GroupListItem b)
            {
                // Names are compared case-insensitively, so "alpha" and "Alpha" compare equal.
                return StringComparer.InvariantCultureIgnoreCase.Compare(a.Item.Name, b.Item.Name);
            }
        }
    }
}
