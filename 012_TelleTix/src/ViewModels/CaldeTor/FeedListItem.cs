using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// A row of the events feed and of the notifications (the cells of EventsCell bind it): the
	/// event's attachments, reactions (a tap on one adds or withdraws the user's own) and comment
	/// counts; a tap on the row opens the event's discussion.
	/// </summary>
	public class FeedListItem : DetailsListItemBase
	{
		/// <summary>How much of an event's text a row shows.</summary>
		public const int TextPreviewLength = 300;

		private int _discussionsCount;
		private int _newDiscussionsCount;
		private FormattedString _commentFormattedText;
		private string _subDetail;
		private ICommand _accept;
		private ICommand _reject;
		private bool _hasButtons;
		private ImageSource _overlayImage;
		private IList<object> _reactions;
		private Func<UserReactionType, bool, Task> _sendReaction;
		private ICommand _viewReactions;

		protected FeedListItem()
		{
		}

		public FeedListItem(FeedEvent p, QuaritroUserModel user)
		{
			Item = p;
			Date = p.Date;
			Geo = p.Geo;
			Attachements = p.Attachments?.Select(x => new EventAttachment(x)).ToList();
			if (user != null && p.EventId > 0)
			{
				SetReactions(p.Reactions, (r, add) => add
					? user.CaldeTor.AddEventReaction(p.EventId, r)
					: user.CaldeTor.RemoveEventReaction(p.EventId, r));
			}
		}

		public FeedEvent Item { get; protected set; }

		public DateTime Date { get; protected set; }

		public TalvoTorWebModelsCaldeTorGeoViewModel Geo { get; protected set; }

		public List<EventAttachment> Attachements { get; protected set; }

		public int DiscussionsCount
		{
			get => _discussionsCount;
			set
			{
				if (SetProperty(ref _discussionsCount, value))
					UpdateCommentText();
			}
		}

		public int NewDiscussionsCount
		{
			get => _newDiscussionsCount;
			set
			{
				if (SetProperty(ref _newDiscussionsCount, value))
					UpdateCommentText();
			}
		}

		/// <summary>"Comments: 3 (+1)", with the pinned mark; null while there are no comments.</summary>
		public FormattedString CommentFormattedText
		{
			get => _commentFormattedText;
			set => SetProperty(ref _commentFormattedText, value);
		}

		public string SubDetail
		{
			get => _subDetail;
			set => SetProperty(ref _subDetail, value);
		}

		public ICommand Accept
		{
			get => _accept;
			set => SetProperty(ref _accept, value);
		}

		public ICommand Reject
		{
			get => _reject;
			set => SetProperty(ref _reject, value);
		}

		public bool HasButtons
		{
			get => _hasButtons;
			set => SetProperty(ref _hasButtons, value);
		}

		public ImageSource OverlayImage
		{
			get => _overlayImage;
			set => SetProperty(ref _overlayImage, value);
		}

		/// <summary>The reaction chips (UserReaction); null when none.</summary>
		public IList<object> Reactions
		{
			get => _reactions;
			set => SetProperty(ref _reactions, value);
		}

		public ReactionsModel ReactionsData { get; private set; }

		/// <summary>Opens the list of who reacted; the reactions end with its chip while set.</summary>
		public ICommand ViewReactionsCommand
		{
			get => _viewReactions;
			set
			{
				_viewReactions = value;
				if (ReactionsData != null)
					UpdateReactions();
			}
		}

		protected void BindDateText()
		{
			DateText = Date.LocalPrettify();
		}

		/// <summary>
		/// Reactions of the event or comment; send adds (true) or withdraws (false) the user's own.
		/// </summary>
		protected void SetReactions(List<TalvoTorWebModelsCaldeTorUserReactionStatsViewModel> stats,
			Func<UserReactionType, bool, Task> send)
		{
			_sendReaction = send;
			ReactionsData = new ReactionsModel(stats?.Select(x => new UserReaction(x)).ToList());
			UpdateReactions();
		}

		private void UpdateReactions()
		{
			var tap = new ApiCallCommand(async o => await ToggleReaction((UserReaction)o).ConfigureAwait(true));
			foreach (var r in ReactionsData)
				r.Tap = tap;
			var chips = ReactionsData.Cast<object>().ToList();
			if (chips.Count > 0 && _viewReactions != null)
				chips.Add(new ViewUserReactionsItem(_viewReactions));
			Reactions = chips.Count == 0 ? null : chips;
		}

		/// <summary>The user gives this reaction (in place of their own earlier one).</summary>
		public async Task AddReaction(UserReactionType r)
		{
			await _sendReaction(r, true).ConfigureAwait(true);
			ReactionsData.AddMine(r);
			UpdateReactions();
		}

		private async Task ToggleReaction(UserReaction r)
		{
			// The local counts change only once the server has taken the change.
			await _sendReaction(r.Reaction, !r.IsMine).ConfigureAwait(true);
			if (r.IsMine)
				ReactionsData.RemoveMine();
			else
				ReactionsData.AddMine(r.Reaction);
			UpdateReactions();
		}

		private void UpdateCommentText()
		{
			if (DiscussionsCount <= 0 && Item?.Pinned != true)
			{
				CommentFormattedText = null;
				return;
			}
			var fs = new FormattedString();
			if (Item?.Pinned == true)
				fs.Spans.Add(new Span { Text = SR.CaldeTor_Feed_Pinned + "  " });
			if (DiscussionsCount > 0)
				fs.Spans.Add(new Span { Text = $"{SR.CaldeTor_Feed_Comments}: {DiscussionsCount}" });
			if (NewDiscussionsCount > 0)
				fs.Spans.Add(new Span { Text = $" (+{NewDiscussionsCount})", FontAttributes = FontAttributes.Bold });
			CommentFormattedText = fs;
		}

		/// <summary>
		/// Opens the event's discussion; rows not about an event (a group offer) go nowhere.
		/// </summary>
		protected override Task Navigate()
		{
			if (Item == null || Item.EventId <= 0)
				return Task.CompletedTask;
			NewDiscussionsCount = 0;
			return Navigation.PushAsync<DiscussionViewModel>((v, page) =>
			{
				v.Item = Item;
				if (!string.IsNullOrEmpty(Item.DiscussionTitle))
					v.Title = Item.DiscussionTitle;
			});
		}
	}

	/// <summary>
	/// One attachment tile of an event or comment: its picture when it has one, else its file type
	/// icon and name.
	/// </summary>
	public class EventAttachment : ObservableObject
	{
		public EventAttachment(TalvoTorWebModelsCaldeTorAttachmentViewModel a)
		{
			Item = a;
			FileName = a.Name;
			PreviewVisible = a.HasImagePreview();
			Preview = PreviewVisible ? a.GetPreview() : null;
			FileTypeImage = a.GetFileTypeIcon();
		}

		public TalvoTorWebModelsCaldeTorAttachmentViewModel Item { get; }
		public string FileName { get; }
		public bool PreviewVisible { get; }
		public ImageSource Preview { get; }
		public ImageSource FileTypeImage { get; }
		public TimeSpan ImageCacheDuration => ListItemBase.DefaultImageCacheDuration;
	}
}
