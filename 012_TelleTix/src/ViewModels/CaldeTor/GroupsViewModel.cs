using DynamicData;
using DynamicData.Binding;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// The user's event groups, searchable and grouped into visible and hidden ones; a tap opens
	/// the group's feed (GroupListItem's own navigation).
	/// </summary>
	[RegisterViewAttribite(typeof(Views.CaldeTor.Groups))]
	public class GroupsViewModel : ListViewModelBase<GroupListItem, DependeniesModel>
	{
		private readonly QuaritroUserModel _user;
		private IObservableList<GroupListItem> _results;

		public GroupsViewModel(QuaritroUserModel user, BottomMenuHelper bm)
			: base(true, false, true)
		{
			_user = user;
			Title = Resx.SR.CaldeTor_Groups_Title;

			UseCached = true;
			SearchPlaceholder = Resx.SR.Search_Placeholder;
			UpdateType = Api.Core.UpdateTimes.UpdateTimesIds.WmembersGroups;

			Model.AddDeps(_user.CaldeTor.Groups);
			GroupingEnabled = true;
			BottomMenuItems.AddRange(bm.GetEventsBottomMenu(selected: BottomMenuHelper.EventsMenuSelected.Groups), replace: true);
		}

		protected override void BindModel()
		{
			_results = _user.CaldeTor.Groups.Connect(this)
				.MyTransform(x => new GroupListItem(x))
				.Filter(CreateSearchFilter(Filter), ListFilterPolicy.ClearAndReplace)
				.Sort(SortExpressionComparer<GroupListItem>.Ascending(x => x.Item.Name), SortOptions.None, resetThreshold: 50)
				.AsObservableList();

			SetSourceItems(_results.Connect());

			SetSourceGroups(_results.Connect()
				.Transform(x => (ListItemBase)x)
				.GroupOn(arg => arg.Group)
				.Filter(x => x.List.Count > 0)
				.Transform(g => new Group(g.List) { Title = g.GroupKey, ShortGroupName = g.GroupKey })
				.Sort(SortExpressionComparer<Group>.Ascending(x => x.Title), SortOptions.None, resetThreshold: 50));

			base.BindModel();
		}

		private bool Filter(GroupListItem c)
		{
			var str = SearchValueNormalized;
			return string.IsNullOrEmpty(str) || c.IsMatch(str);
		}
	}
}
