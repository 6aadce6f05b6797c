using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Extensions;
using DynamicData;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// The discussion of an event (Item, or EventId when opened from a link): the event, its
	/// comments (older ones on demand), the pinned comment above them; new comments shown are
	/// marked read. AutoScrollCommentId, when set, is the comment to show first.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<Views.CaldeTor.DiscussionTemplateSelector>))]
	public class DiscussionViewModel : ListViewModelBase<DiscussionListItem, DiscussionModel>
	{
		private readonly QuaritroUserModel _user;
		private int _eventId;
		private bool _showPreviousPinnedButton;
		private PinnedCommentModel _pinnedComment;
		private DiscussionListItem _scrollToItem;

		public FeedEvent Item { get; set; }

		public int EventId
		{
			get => Item?.GetEventId() ?? _eventId;
			set => _eventId = value;
		}

		public int AutoScrollCommentId { get; set; }

		public ICommand LoadUpCommand { get; }

		public bool ShowPreviousPinnedButton
		{
			get => _showPreviousPinnedButton;
			set => SetProperty(ref _showPreviousPinnedButton, value);
		}

		public PinnedCommentModel PinnedComment
		{
			get => _pinnedComment;
			set => SetProperty(ref _pinnedComment, value);
		}

		/// <summary>The row the list is to show; Animate tells whether to scroll there smoothly.</summary>
		public DiscussionListItem ScrollToItem
		{
			get => _scrollToItem;
			set => SetProperty(ref _scrollToItem, value);
		}

		public bool Animate { get; private set; }

		public DiscussionViewModel(QuaritroUserModel user)
			: base(true, false)
		{
			_user = user;
			Title = SR.CaldeTor_Discussion_Title;
			PopOnInitException = true;
			LoadUpCommand = new ApiCallCommand(async () =>
			{
				if (IsBusy)
					return;
				try
				{
					IsBusy = true;
					await Model.LoadUp().ConfigureAwait(true);
				}
				finally
				{
					IsBusy = false;
				}
			});
		}

		protected override void SetupModel()
		{
			Model.Event = Item;
			Model.EventId = EventId;
			Model.AroundCommentId = AutoScrollCommentId;
			base.SetupModel();
		}

		protected override void BindModel()
		{
			Model.MyWhenAnyPropertyChanged(nameof(DiscussionModel.PinnedComment))
				.MyObserveOnDispatcher()
				.Subscribe(m => PinnedComment = m.PinnedComment == null ? null : new PinnedCommentModel(this, m, m.PinnedComment));
			SetSourceItems(Model.Items.Connect().MyTransform(CreateItem));
			base.BindModel();
		}

		private DiscussionListItem CreateItem(DiscussionEvent e)
		{
			if (e is LoadMoreFakeDiscussionEvent)
				return new LoadUpDiscussionListItem(this);
			if (e.Data == null)
				return new DiscussionListItem(Model.Event, _user);
			return new DiscussionListItem(e, Model.Event, _user);
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			await base.LoadData(mode).ConfigureAwait(true);
			Item = Model.Event;
			if (!string.IsNullOrEmpty(Item.DiscussionTitle))
				Title = Item.DiscussionTitle;
			await Model.MarkRead().ConfigureAwait(true);
			if (AutoScrollCommentId > 0)
				ScrollToComment(AutoScrollCommentId);
		}

		/// <summary>
		/// Shows the comment, loading the comments around it first when it is not held.
		/// </summary>
		public async void ScrollToComment(int commentId, bool animate = false)
		{
			var item = Items.FirstOrDefault(x => x.Id == commentId);
			if (item == null)
			{
				await Model.LoadAround(commentId).ConfigureAwait(true);
				item = Items.FirstOrDefault(x => x.Id == commentId);
			}
			Animate = animate;
			ScrollToItem = item;
		}
	}
}
