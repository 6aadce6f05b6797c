using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// The event feed: all of it, one group's (Group or GroupId) or one user's (Wmid), loaded in
	/// pages as the list scrolls; what it shows is marked read, and a new post can be written from
	/// here (into the group when there is one). A group's feed opens the group's details from the
	/// toolbar.
	/// </summary>
	[RegisterViewAttribite(typeof(InfiniteScrollListPage<Views.CaldeTor.FeedTemplateSelector>))]
	public class FeedViewModel : ListViewModelBase<FeedListItem, FeedModel>, IInfiniteScrollListViewModel
	{
		private readonly QuaritroUserModel _user;
		private readonly int _pageSize = 20;
		private bool _isLoading;
		private readonly ToolbarItem _groupDetails;

		public Command LoadMoreCommand { get; set; }

		public TalvoTorWebModelsCaldeTorGroupViewModel Group { get; set; }
		public string GroupId { get; set; }
		public string Wmid { get; set; }

		public FeedViewModel(QuaritroUserModel user, BottomMenuHelper bm)
			: base(true, false)
		{
			_user = user;
			Title = Resx.SR.CaldeTor_Feed_Title;

			LoadMoreCommand = new ApiCallCommand(async i =>
			{
				if (!Model.CanLoadMore)
					return;
				if (Items.Any() && Items.IndexOf(i as FeedListItem) == Items.Count - 1)
					await LoadMore().ConfigureAwait(false);
			});

			PopOnInitException = true;
			AddMainAction(Resx.SR.CaldeTor_CreateEvent_Title, ImageHelper.Fab.Add, new Command(async () =>
				await Navigation.PushAsync<CreateEvent>((v, page) =>
				{
					v.GroupId = Model.GroupId;
					v.GroupName = Model.Group?.Name;
				}).ConfigureAwait(false)));
			BottomMenuItems.AddRange(bm.GetEventsBottomMenu(selected: BottomMenuHelper.EventsMenuSelected.Feed), replace: true);
			_groupDetails = new ToolbarItem
			{
				Text = Resx.SR.CaldeTor_Group_Details_Title,
				Command = new Command(async () => await Navigation.PushAsync<Groups.DetailsViewModel>((v, page) => v.Group = Model.Group).ConfigureAwait(false)),
			};
		}

		protected override void SetupModel()
		{
			Model.PageSize = _pageSize;
			Model.Group = Group;
			Model.GroupId = Group?.Uid ?? GroupId;
			Model.Wmid = Wmid;
			base.SetupModel();
		}

		protected override void BindModel()
		{
			SetSourceItems(Model.Items.Connect().MyTransform(x => CreateFeedListItem(new FeedEvent(x))));
			base.BindModel();
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			await base.LoadData(mode).ConfigureAwait(true);
			if (Model.Group != null)
			{
				Title = Model.Group.Name;
				AddToolbarItem(_groupDetails);
			}
			await Model.MarkAllRead().ConfigureAwait(true);
			if (!string.IsNullOrEmpty(Model.GroupId))
				await Model.MarkGroupRead().ConfigureAwait(false);
		}

		private FeedListItem CreateFeedListItem(FeedEvent p)
		{
			FeedListItem feedItem;
			switch (p.Type)
			{
				case FeedItemType.Grouped:
					feedItem = new GroupedEventFeedListItem(p, _user);
					break;
				case FeedItemType.Service:
					feedItem = new ServiceEventFeedListItem(p, _user);
					break;
				default:
					feedItem = new SingleEventFeedListItem(p, _user);
					break;
			}

			feedItem.DiscussionsCount = p.DiscussionsCount;
			feedItem.NewDiscussionsCount = p.NewDiscussionsCount;
			return feedItem;
		}

		private async Task LoadMore()
		{
			if (_isLoading)
				return;
			try
			{
				_isLoading = true;
				IsBusy = true;
				await Task.Run(Model.LoadMore).ConfigureAwait(true);
				await Model.MarkAllRead().ConfigureAwait(false);
			}
			finally
			{
				IsBusy = false;
				_isLoading = false;
			}
		}
	}
}
