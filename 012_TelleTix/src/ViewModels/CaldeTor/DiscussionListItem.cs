using System.Linq;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.CaldeTor;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// A row of a discussion: the event itself at the top, then its comments, indented by their
	/// depth; a comment's reactions are the user's to add or withdraw.
	/// </summary>
	public class DiscussionListItem : FeedListItem
	{
		protected DiscussionListItem()
		{
		}

		/// <summary>The event at the head of its discussion.</summary>
		public DiscussionListItem(FeedEvent e, QuaritroUserModel user)
			: base(e, user)
		{
			FormattedTextFunc = () => e.TitleFs;
			Text = e.Title;
			Details = e.Message;
			ImagePath = e.Icon;
			DiscussionsCount = e.DiscussionsCount;
			BindDateText();
		}

		public DiscussionListItem(DiscussionEvent c, FeedEvent e, QuaritroUserModel user)
		{
			var d = c.Data;
			Comment = d;
			Id = d.Id;
			Depth = d.Depth;
			Date = d.DateCreated ?? default;
			if (d.Author != null)
			{
				FormattedTextFunc = () => d.Author.GetCorrListItemTitle();
				ImagePath = d.Author.Wmid.GetCorrIcon();
			}
			Details = GetDeletedText(d.Deleted) ?? d.GetMessage();
			Attachements = d.Attachments?.Select(x => new EventAttachment(x)).ToList();
			NewDiscussionsCount = d.IsNew ? 1 : 0;
			if (d.CanReact || d.Reactions?.Reactions?.Count > 0)
			{
				var group = e?.Group?.Uid;
				SetReactions(d.Reactions?.Reactions, (r, add) => add
					? user.CaldeTor.AddDiscussReaction(d.Id, r, group)
					: user.CaldeTor.RemoveDiscussReaction(d.Id, r, group));
			}
			BindDateText();
		}

		public TalvoTorWebModelsCaldeTorDiscussDataViewModel Comment { get; }

		/// <summary>The comment's id; 0 for the event's row and the "load more" row.</summary>
		public int Id { get; }

		public int Depth { get; }

		private static string GetDeletedText(int? deleted)
		{
			switch ((DiscussDeletedBy?)deleted)
			{
				case DiscussDeletedBy.DiscussAuthor:
					return SR.CaldeTor_Discussion_DeletedByAuthor;
				case DiscussDeletedBy.EventAuthor:
					return SR.CaldeTor_Discussion_DeletedByEventAuthor;
				case DiscussDeletedBy.GroupAdmin:
					return SR.CaldeTor_Discussion_DeletedByGroupAdmin;
				default:
					return null;
			}
		}

		/// <summary>The discussion is already open: a tap on a row goes nowhere.</summary>
		protected override System.Threading.Tasks.Task Navigate()
		{
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
}
