/*
 * Shows a paged list of event notifications. BindModel maps each model item to a FeedListItem
 * subtype chosen by its type, and also keeps a live filtered list of the items that have new
 * discussions. LoadMoreCommand asks the model for the next page only when the item reached is the
 * last one shown and the model reports that more can be loaded. SetupModel sets the page size to
 * 40 before the base setup runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Utils;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Tracking;
using TelleTix.Core.WmFiles;
using TelleTix.Pages;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;

namespace TelleTix.ViewModels.CaldeTor
{
	[RegisterViewAttribite(typeof(InfiniteScrollListPage< Views.CaldeTor.NotificationsTemplateSelector>))]
	public class NotificationsViewModel : ListViewModelBase<FeedListItem, Models.CaldeTor.NotificationsModel>, IInfiniteScrollListViewModel
	{
		private readonly QuaritroUserModel _user;
		private readonly int _pageSize = 40;
		private bool _isLoading;
		private IObservableList<FeedListItem> _results;
		private IObservableList<FeedListItem> _unread;



		public Xamarin.Forms.Command LoadMoreCommand
		{ get; set;}
		public NotificationsViewModel(QuaritroUserModel user, BottomMenuHelper bm)
			: base(true, false)
		{
			_user = user;
			Title = Resx.SR.CaldeTor_Notifications_Title;

			LoadMoreCommand = new ApiCallCommand(async (i) =>{
				if (!Model.CanLoadMore)							
					return;

				var item = i as FeedListItem;
				// Only the last item triggers paging. With 40 items loaded, only the item at index
				// 39 calls LoadMore.
				if (Items.Any() && Items.IndexOf(item) == Items.Count - 1) {
					await LoadMore().ConfigureAwait(false);
				}
			});

			UpdateType = Api.Core.UpdateTimes.UpdateTimesIds.CaldeTorNotifications;
			PopOnInitException = true;
			BottomMenuItems.AddRange(bm.GetEventsBottomMenu(selected: BottomMenuHelper.EventsMenuSelected.Notifications), replace: true);
		}

		protected override void BindModel()
		{
			var sourceStream = Model.Items.Connect();
			_results = sourceStream.MyTransform(x => CreateFeedListItem(new FeedEvent(x))).AsObservableList();
			SetSourceItems(_results.Connect());

			// Updates together with _results and holds only the items whose NewDiscussionsCount is
			// above zero.
			_unread = _results.Connect().Filter(x => x.NewDiscussionsCount > 0).AsObservableList();

			base.BindModel();
		}

		private FeedListItem CreateFeedListItem(FeedEvent p)
		{
			FeedListItem feedItem;

			switch (p.Type)
			{
				case FeedItemType.Single:
					feedItem = new SingleEventFeedListItem(p, _user);
					break;
				case FeedItemType.Grouped:
					feedItem = new GroupedEventFeedListItem(p, _user);
					break;
				case FeedItemType.Service:
					feedItem = new ServiceEventFeedListItem(p, _user);
					break;
				// Any type not matched above is shown as a single event item.
				default:
					feedItem = new SingleEventFeedListItem(p, _user);
					break;
			}

			// Both counts are copied onto the item whichever subtype was created.
			feedItem.DiscussionsCount = p.DiscussionsCount;
			feedItem.NewDiscussionsCount = p.NewDiscussionsCount;
			return feedItem;
		}

		private async Task LoadMore()
		{
			// Calls made while a page is already loading are ignored. The finally block resets
			// both flags even if Model.LoadMore throws.
			if (_isLoading)
				return;

			try
			{
				_isLoading = true;
				IsBusy = true;
				// Runs Model.LoadMore on the thread pool and resumes on the captured context, so
				// the flags are reset there.
				await Task.Run(Model.LoadMore).ConfigureAwait(true);
			}
			finally
			{
				IsBusy = false;
				_isLoading = false;
			}
		}

		protected override void SetupModel()
		{
			// The page size must be set before base.SetupModel runs.
			Model.PageSize = _pageSize;
			base.SetupModel();
		}
	}
}
