using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Extensions;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// The discussion of an event (Item, or EventId when opened from a link): the event, its
	/// comments (older ones on demand), the pinned comment above them; new comments shown are
	/// marked read. AutoScrollCommentId, when set, is the comment to show first. The main action
	/// writes a comment; the toolbar opens the discussion's details and the event's viewers; a
	/// row's menu answers its comment, gives a reaction and opens who read it, and its reactions
	/// lead to who gave them.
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
			AddMainAction(SR.CaldeTor_Discussion_Comment, ImageHelper.Fab.Chat, new ApiCallCommand(async () => await Comment(0).ConfigureAwait(false)));
			AddToolbarItem(SR.CaldeTor_Discussion_Details_Title, null, new Command(async () =>
				await Navigation.PushAsync<Discussion.DetailsViewModel>((v, page) => v.Item = Item).ConfigureAwait(false)));
			AddToolbarItem(SR.CaldeTor_Discussion_EventViewers, ImageHelper.Toolbar.Eye, new Command(async () => await Viewers(null).ConfigureAwait(false)));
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
			var item = e.Data == null ? new DiscussionListItem(Model.Event, _user) : new DiscussionListItem(e, Model.Event, _user);
			var comment = item.Comment;
			var group = Model.Event?.Group?.Uid;
			var menu = new List<MenuItem>();
			if (comment != null)
				menu.Add(new MenuItem { Text = SR.CaldeTor_Discussion_Comment, Command = new ApiCallCommand(async () => await Comment(comment.Id).ConfigureAwait(false)) });
			if (item.ReactionsData != null)
				menu.Add(new MenuItem { Text = SR.CaldeTor_Discussion_AddReaction, Command = new ApiCallCommand(async () => await ChooseReaction(item).ConfigureAwait(false)) });
			// A comment's viewers and reactions are those of a group's discussion (the models ask
			// for the group); the event's are anyone's.
			if (comment == null || !string.IsNullOrEmpty(group))
			{
				menu.Add(new MenuItem
				{
					Text = comment == null ? SR.CaldeTor_Discussion_EventViewers : SR.CaldeTor_Discussion_CommentViewers,
					Command = new Command(async () => await Viewers(comment).ConfigureAwait(false)),
				});
				item.ViewReactionsCommand = new Command(async () => await Navigation.PushAsync<Discussion.ReactionUsersViewModel>((v, page) =>
				{
					v.EventId = EventId;
					v.DiscussionId = comment?.Id ?? 0;
					v.GroupId = group;
				}).ConfigureAwait(false));
			}
			item.AddContextAction(menu);
			return item;
		}

		/// <summary>
		/// Writes a comment on the event, or an answer to the comment parentId (0: none); the
		/// newest comments are read again to show it.
		/// </summary>
		private async Task Comment(int parentId)
		{
			var text = await Dialogs.Prompt(SR.CaldeTor_Discussion_Comment).ConfigureAwait(true);
			if (string.IsNullOrWhiteSpace(text))
				return;
			await _user.CaldeTor.CreateDiscussionComment(EventId, new TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel(text.Trim()) { ParentId = parentId })
				.ConfigureAwait(true);
			Model.AroundCommentId = AutoScrollCommentId = 0;
			await DoRefresh().ConfigureAwait(false);
		}

		/// <summary>
		/// Who has seen the event, or the comment when one is given.
		/// </summary>
		private Task Viewers(TalvoTorWebModelsCaldeTorDiscussDataViewModel comment)
		{
			return Navigation.PushAsync<Discussion.DiscussionViewersViewModel>((v, page) =>
			{
				v.EventId = EventId;
				v.DiscussionId = comment?.Id ?? -1;
				v.GroupId = Model.Event?.Group?.Uid;
			});
		}

		/// <summary>
		/// The reactions there are, one of which the user gives to the row.
		/// </summary>
		private Task ChooseReaction(DiscussionListItem item)
		{
			var kinds = _user.CaldeTor.Reactions.Items.Select(x => new ActionListItem(x.Name, ((UserReactionType)x.Reaction).GetActionIcon(),
				new ApiCallCommand(async () => await item.AddReaction((UserReactionType)x.Reaction).ConfigureAwait(false)))).ToList<DetailsListItemBase>();
			return Resolver.Resolve<ITelleTixPopupDialogs>().BottomActionSheet(kinds, SR.CaldeTor_Discussion_AddReaction);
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
