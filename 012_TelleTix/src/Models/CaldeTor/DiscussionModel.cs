using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;
using TalvoTor.Api.Requests.CaldeTor;
using TelleTix.Core.Model;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Models.CaldeTor
{
	/// <summary>
	/// The discussion of one event: the event's slot, then its comments oldest first (the newest
	/// page at first, older pages on demand behind a "load more" slot) and its pinned comments,
	/// newest pinned first.
	/// </summary>
	public class DiscussionModel : Model
	{
		private readonly QuaritroUserModel _user;
		private TalvoTorWebModelsCaldeTorPinnedDiscussViewModel _pinnedComment;

		public DiscussionModel(QuaritroUserModel user)
		{
			_user = user;
		}

		public int EventId { get; set; }
		public FeedEvent Event { get; set; }
		public int PageSize { get; set; } = 20;
		public int PinnedPageSize { get; set; } = 10;

		/// <summary>A comment to load the page around instead of the newest page.</summary>
		public int AroundCommentId { get; set; }

		public SourceList<DiscussionEvent> Items { get; } = new SourceList<DiscussionEvent>();
		public List<TalvoTorWebModelsCaldeTorPinnedDiscussViewModel> Pinned { get; } = new List<TalvoTorWebModelsCaldeTorPinnedDiscussViewModel>();
		public int TotalPinnedCount { get; private set; }
		public bool CanLoadUp { get; private set; }

		/// <summary>The discussion's first comment (from its init data).</summary>
		public int? FirstCommentId { get; private set; }

		/// <summary>The pinned comment shown above the list.</summary>
		public TalvoTorWebModelsCaldeTorPinnedDiscussViewModel PinnedComment
		{
			get => _pinnedComment;
			set
			{
				_pinnedComment = value;
				NotifyPropertyChanged();
			}
		}

		public bool IsValidPinnedIndex(int index) => index >= 0 && index < Pinned.Count;

		public override async Task Load(Api.Core.ApiRequestMode mode)
		{
			// A refresh reads the event again too, for its counts and reactions.
			if (Event == null || mode == Api.Core.ApiRequestMode.Refresh)
			{
				var ds = _user.CaldeTor.Event(Event?.GetEventId() ?? EventId);
				await ds.Load(mode).ConfigureAwait(false);
				if (ds.Data == null)
					throw new ViewModelInitException();
				Event = new FeedEvent(ds.Data);
			}
			EventId = Event.GetEventId();

			var initTask = _user.Execute(new GetDiscussionInitDataRequest(EventId));
			var pinnedTask = _user.Execute(new GetDiscussionPinnedListRequest(EventId, 0, PinnedPageSize) { Desc = true });
			var pageTask = AroundCommentId > 0
				? _user.Execute(new GetDiscussionNeighborsRequest(EventId, AroundCommentId, PageSize))
				: _user.Execute(new GetDiscussionRequest(EventId, 0, PageSize) { Dir = DiscussPagingDirection.Up });
			await Task.WhenAll(initTask, pinnedTask, pageTask, _user.CaldeTor.Reactions.Load(mode)).ConfigureAwait(false);

			var page = pageTask.Result ?? throw new ViewModelInitException();
			var pinned = pinnedTask.Result;
			Pinned.Clear();
			if (pinned?.Items != null)
				Pinned.AddRange(pinned.Items);
			TotalPinnedCount = pinned?.CountAll ?? 0;
			PinnedComment = Pinned.FirstOrDefault();

			var stats = initTask.Result?.Stats;
			if (stats != null)
				Event.DiscussionsCount = stats.Count;
			FirstCommentId = stats?.FirstId;
			SetComments(page);
		}

		/// <summary>
		/// The page of comments before the first one held.
		/// </summary>
		public async Task LoadUp()
		{
			var first = Items.Items.FirstOrDefault(x => x.Data != null);
			if (first == null)
				return;
			var page = await _user.Execute(new GetDiscussionRequest(EventId, first.Id, PageSize) { Dir = DiscussPagingDirection.Up })
				.ConfigureAwait(false);
			var older = page.Where(x => x.Id < first.Id).ToList();
			SetComments(older.Concat(Items.Items.Where(x => x.Data != null).Select(x => x.Data)).ToList());
		}

		/// <summary>
		/// Loads the comments around one not held yet, replacing those held.
		/// </summary>
		public async Task LoadAround(int commentId)
		{
			var page = await _user.Execute(new GetDiscussionNeighborsRequest(EventId, commentId, PageSize)).ConfigureAwait(false);
			if (page != null && page.Any())
				SetComments(page);
		}

		/// <summary>
		/// Shows the pinned comment pinned before the one shown, fetching the next page of pinned
		/// comments when the held ones end; after the oldest comes the newest again.
		/// </summary>
		public async void LoadPreviousPinned()
		{
			var next = Pinned.IndexOf(PinnedComment) + 1;
			if (next >= Pinned.Count && Pinned.Count < TotalPinnedCount)
			{
				var more = await _user.Execute(new GetDiscussionPinnedListRequest(EventId, Pinned.Count / PinnedPageSize, PinnedPageSize) { Desc = true })
					.ConfigureAwait(true);
				if (more?.Items != null)
					Pinned.AddRange(more.Items.Where(x => Pinned.All(p => p.Discuss?.Id != x.Discuss?.Id)));
			}
			PinnedComment = IsValidPinnedIndex(next) ? Pinned[next] : Pinned.FirstOrDefault();
		}

		/// <summary>
		/// Marks the new comments held as read.
		/// </summary>
		public async Task MarkRead()
		{
			var news = Items.Items.Where(x => x.Data?.IsNew == true).ToList();
			if (!news.Any())
				return;
			await _user.CaldeTor.MarkDiscussionRead(EventId, news.Select(x => x.Id).ToArray()).ConfigureAwait(false);
			foreach (var n in news)
				n.Data.IsNew = false;
			Event.NewDiscussionsCount = 0;
		}

		/// <summary>
		/// Older comments can be loaded while the first one held is not the discussion's first.
		/// </summary>
		private void SetComments(List<TalvoTorWebModelsCaldeTorDiscussDataViewModel> comments)
		{
			CanLoadUp = comments.Count > 0 && comments[0].Id != FirstCommentId;
			var items = comments.Select(x => new DiscussionEvent(x)).ToList();
			if (CanLoadUp)
				items.Insert(0, new LoadMoreFakeDiscussionEvent());
			items.Insert(0, new DiscussionEvent());
			Items.Edit(l =>
			{
				l.Clear();
				l.AddRange(items);
			});
		}
	}
}
