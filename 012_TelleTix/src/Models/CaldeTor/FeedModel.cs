/*
 * Shows a feed of events, optionally narrowed to one group and one Wmid, and tracks which events
 * are new. Load starts a fresh feed, while LoadMore appends the next page. Both pages are keyed by
 * MinEventId, which is set from the Id of the last item on the page before. Each page also fetches
 * per-event stats and stores them in Stats. IsNew checks an item against Stats, and MarkAllRead
 * uses that check to send only the ids still marked new. After a successful mark it clears those
 * flags locally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.CaldeTor;

namespace TelleTix.Models.CaldeTor
{
	public class FeedModel : Model
	{
		/// <summary>
		/// Supplies every backend call and the notification counter used below.
		/// </summary>
		readonly QuaritroUserModel _user;

		public FeedModel(QuaritroUserModel user)
		{
			_user = user;
		}
		
		#region Properties

		TalvoTorWebModelsCaldeTorGroupViewModel group;
		
		public TalvoTorWebModelsCaldeTorGroupViewModel Group
		{
			get => group;
			set
			{
				group = value;
				NotifyPropertyChanged();
			}
		}

		public int MinEventId { get; set; }
		public int PageSize { get; set; }
		public string GroupId { get; set; }
		public string Wmid { get; set; }
		/// <summary>
		/// Awaits the server call before resetting notifications. ConfigureAwait(false) means the
		/// reset may run off the calling context.
		/// </summary>
		public async Task MarkGroupRead()
		{
			await _user.CaldeTor.MarkGroupAsRead(GroupId)
				.ConfigureAwait(false);
			_user.Notifications.Reset(130);
		}

		/// <summary>
		/// An item counts as new only when a stats entry with the same event id exists and is
		/// flagged. Items with no stats entry are treated as read.
		/// </summary>
		bool IsNew(TalvoTorWebModelsCaldeTorFeedItemModel e)
		{
			var st = Stats.FirstOrDefault(x => x.EventId == e.GetEventId());
			return st != null && st.IsNew;
		}

		public bool CanLoadMore { get; private set; }
		public SourceList<TalvoTorWebModelsCaldeTorFeedItemModel> Items { get; } = new SourceList<TalvoTorWebModelsCaldeTorFeedItemModel>();
		public List<TalvoTorWebModelsCaldeTorFeedStatsViewModel> Stats { get; } = new List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>();
		/// <summary>
		/// Sends nothing when no item is new. After a successful call, the matching Stats entries
		/// are set to not new, so IsNew returns false for them without a reload.
		/// </summary>
		public Task MarkAllRead()
		{
			return ApiExceptionIgnoreTaskHelper.Wrap(async () =>
			{
				var readNews = Items.Items
					.Where(IsNew)
					.ToArray();
				if (readNews.Any())
				{
					var ids = readNews
						.Select(x=>x.GetEventId())
						.ToArray();
					await _user.CaldeTor.MarkFeedRead(ids)
						.ConfigureAwait(false);
					foreach (var st in Stats.Where(x=>ids.Contains(x.EventId)))
					{
						st.IsNew = false;
					}
					_user.Notifications.Reset(130);
				}
				return true;
			});
		}
		
		#endregion
		
		public override async Task Load(Api.Core.ApiRequestMode mode)
		{
			// Resets the cursor so the first page is requested from the start.
			MinEventId = 0;
			// Group details are fetched only once, the first time GroupId is set and no Group is
			// held yet.
			var needGroup = !string.IsNullOrEmpty(GroupId) && Group == null;
			// The page request is started before either await, so it runs alongside the reactions
			// load and the group load.
			var pageTask = _user.CaldeTor.GetFeed(MinEventId, PageSize, GroupId, Wmid);
			if (needGroup)
			{
				var groupDs = _user.CaldeTor.Group(GroupId);
				await Task.WhenAll(
					groupDs.Load(),
					pageTask,
					_user.CaldeTor.Reactions.Load(mode)
				).ConfigureAwait(true);
				Group = groupDs.Data;
			}
			else
			{
				await Task.WhenAll(
					pageTask,
					_user.CaldeTor.Reactions.Load(mode)
				).ConfigureAwait(true);
			}

			// The task has already finished inside WhenAll, so Result returns at once.
			var page = pageTask.Result;
			if (page == null)
				throw new ViewModelInitException();
			// A full page means more may follow. With PageSize 20, a page of 20 sets true and a
			// page of 13 sets false.
			CanLoadMore = page.Count == PageSize;
			if (page.Any())
			{
				var stats = await _user.Execute(
					new GetFeedStatsRequest(page
						.Select(x => x.GetEventId()).ToArray()){Group = GroupId}, purpose: false
					).ConfigureAwait(true);
				// Load replaces Stats, whereas LoadMore adds to it.
				Stats.Clear();
				Stats.AddRange(stats);
				if (stats.Any(x => x.IsNew))
				{
					_user.Notifications.Reset(130);
				}
				// The last item's Id becomes the cursor for the next LoadMore.
				MinEventId = page.Last().Id;
				Items.Update(page);
			}
		}

		public async Task LoadMore()
		{
			var page = await _user.CaldeTor.GetFeed(MinEventId, PageSize, GroupId, Wmid)
				.ConfigureAwait(true);
			CanLoadMore = page.Count == PageSize;
			if (page.Any())
			{
				// Stats here are keyed by GetEventId(), as in Load; IsNew matches stats
				// by GetEventId().
				var stats = await _user.Execute(
					new GetFeedStatsRequest(page
						.Select(x => x.GetEventId()).ToArray()){Group = GroupId}, purpose: false
				).ConfigureAwait(true);
				Stats.AddRange(stats);
				if (stats.Any(x => x.IsNew))
				{
					_user.Notifications.Reset(130);
				}
				MinEventId = page.Last().Id;
				Items.AddRange(page);
			}
		}
	}
}
