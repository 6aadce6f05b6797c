using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// One row of the events feed or of the notifications, whichever the server sent: a feed item
	/// (single, grouped or service), a bare event (as CreateEvent returns it) or a notification.
	/// The rows and the discussion read it, not the server models.
	/// </summary>
	public class FeedEvent
	{
		public FeedItemType Type { get; }
		public int Id { get; }
		public int EventId { get; }
		public DateTime Date { get; }
		public string Title { get; }
		/// <summary>The author's name as a row title, made when it is read (it takes the app's styling).</summary>
		public FormattedString TitleFs => _titleFs?.Invoke();
		private readonly Func<FormattedString> _titleFs;
		public string SubTitle { get; }
		public string Message { get; }
		public string DiscussionTitle { get; }
		/// <summary>Who of the grouped item's members took part (grouped items only).</summary>
		public string Members { get; }
		public string AuthorWmid { get; }
		/// <summary>The author's avatar (else the item's picture), made when it is read.</summary>
		public ImageSource Icon => _icon?.Invoke();
		public ImageSource StatusImage => _statusImage?.Invoke();
		private readonly Func<ImageSource> _icon;
		private readonly Func<ImageSource> _statusImage;
		public TalvoTorWebModelsCaldeTorGroupViewModel Group { get; }
		public TalvoTorWebModelsCaldeTorGeoViewModel Geo { get; }
		public List<TalvoTorWebModelsCaldeTorAttachmentViewModel> Attachments { get; }
		public List<TalvoTorWebModelsCaldeTorUserReactionStatsViewModel> Reactions { get; }
		public bool CanReact { get; }
		public bool Pinned { get; }
		public bool DiscussionClosed { get; }
		public int DiscussionsCount { get; set; }
		public int NewDiscussionsCount { get; set; }
		public TalvoTorWebModelsCaldeTorNotificationViewModel Notification { get; }

		public FeedEvent(TalvoTorWebModelsCaldeTorFeedItemModel p)
		{
			var d = p.Data ?? new TalvoTorWebModelsCaldeTorFeedItemDataModel();
			Type = (FeedItemType)p.Type;
			Id = p.Id;
			EventId = p.GetEventId();
			Date = p.GetDate();
			Title = p.GetListItemText();
			Message = p.GetListItemDetail();
			switch (Type)
			{
				case FeedItemType.Grouped:
					var first = d.Events?.FirstOrDefault();
					var grouped = d.Grouped;
					if (first?.Author != null) _titleFs = () => first.Author.GetCorrListItemTitle();
					AuthorWmid = first?.Author?.Wmid;
					_icon = () => first?.Author?.Wmid?.GetCorrIcon() ?? MainIcon(grouped?.Icons);
					SubTitle = grouped == null ? null : GetActionText((FeedItemGroupedType)(int)grouped.Type, grouped, d);
					Attachments = grouped?.Attachments;
					Members = grouped?.Members?.Items != null ? grouped.GetMembers() : null;
					Group = first?.Group ?? d.Group;
					break;
				case FeedItemType.Service:
					_icon = () => MainIcon(d.Icons);
					SubTitle = SR.CaldeTor_Feed_Action_Service;
					Group = d.Group;
					break;
				default:
					if (d.Author != null) _titleFs = () => d.Author.GetCorrListItemTitle();
					AuthorWmid = d.Author?.Wmid;
					_icon = () => d.Author?.Wmid?.GetCorrIcon();
					Group = d.Group;
					SubTitle = d.IsRepost() ? SR.CaldeTor_Feed_Repost : d.Group?.Name;
					break;
			}
			if (Type != FeedItemType.Grouped)
				Attachments = d.Attachments;
			Geo = d.Geo;
			CanReact = d.CanReact;
			Pinned = d.Pinned;
			DiscussionClosed = d.DiscussionClosed;
			Reactions = d.Stats?.Reactions?.Reactions;
			DiscussionsCount = d.Stats?.DiscussCount ?? 0;
			NewDiscussionsCount = d.Stats?.DiscussUnreadedCount ?? 0;
			DiscussionTitle = Title;
		}

		public FeedEvent(TalvoTorWebModelsCaldeTorEventViewModel e)
		{
			Type = FeedItemType.Single;
			Id = e.Id;
			EventId = e.Id;
			Date = e.DateCreated;
			Title = e.Author?.GetCorrText() ?? e.Desc;
			if (e.Author != null) _titleFs = () => e.Author.GetCorrListItemTitle();
			AuthorWmid = e.Author?.Wmid;
			_icon = () => e.Author?.Wmid?.GetCorrIcon();
			Message = e.GetMessage();
			Group = e.Group;
			SubTitle = e.Group?.Name;
			Geo = e.Geo;
			Attachments = e.Attachments;
			CanReact = e.CanReact;
			Pinned = e.Pinned;
			DiscussionClosed = e.DiscussionClosed;
			Reactions = e.Stats?.Reactions?.Reactions;
			DiscussionsCount = e.Stats?.DiscussCount ?? 0;
			NewDiscussionsCount = e.Stats?.DiscussUnreadedCount ?? 0;
			DiscussionTitle = Title;
		}

		/// <summary>
		/// A notification shows who sent it and its text; it leads to the discussion of the event it
		/// is about, when it is about one.
		/// </summary>
		public FeedEvent(TalvoTorWebModelsCaldeTorNotificationViewModel n)
		{
			Type = FeedItemType.Single;
			Notification = n;
			Id = n.Id;
			EventId = n.Entity?.EventItem?.Id ?? n.Entity?.Discuss?.EventId ?? 0;
			Date = n.DateCreated ?? DateTime.Now;
			var user = n.User ?? n.RecommendedByUser;
			Title = user?.Nickname ?? user?.Wmid ?? n.Group?.Name ?? n.TypeStr;
			if (user != null) _titleFs = () => user.GetCorrListItemTitle();
			AuthorWmid = user?.Wmid;
			_icon = () => user?.Wmid != null ? user.Wmid.GetCorrIcon() : n.Group?.GetIcon();
			_statusImage = () => n.Group?.GetIcon();
			SubTitle = n.TypeStr;
			Message = n.Text ?? n.Entity?.Text;
			Group = n.Group;
			DiscussionTitle = n.Group?.Name;
		}

		public int GetEventId() => EventId;

		private static ImageSource MainIcon(List<TalvoTorWebModelsCaldeTorIconViewModel> icons)
		{
			var icon = icons?.FirstOrDefault(x => x.IsDefault) ?? icons?.FirstOrDefault();
			return icon?.GetIcon();
		}

		/// <summary>
		/// What the members of a grouped item did, e.g. "joined the groups A, B".
		/// </summary>
		private static string GetActionText(FeedItemGroupedType t, TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel g, TalvoTorWebModelsCaldeTorFeedItemDataModel d)
		{
			string action;
			switch (t)
			{
				case FeedItemGroupedType.Group: action = SR.CaldeTor_Feed_Action_Group; break;
				case FeedItemGroupedType.Service: action = SR.CaldeTor_Feed_Action_Service; break;
				case FeedItemGroupedType.FriendNew: action = SR.CaldeTor_Feed_Action_FriendNew; break;
				case FeedItemGroupedType.FriendDel: action = SR.CaldeTor_Feed_Action_FriendDel; break;
				case FeedItemGroupedType.PhotoNew: action = SR.CaldeTor_Feed_Action_PhotoNew; break;
				case FeedItemGroupedType.Commented: action = SR.CaldeTor_Feed_Action_Commented; break;
				case FeedItemGroupedType.Voted: action = SR.CaldeTor_Feed_Action_Voted; break;
				case FeedItemGroupedType.JoinInGroup: action = SR.CaldeTor_Feed_Action_JoinInGroup; break;
				case FeedItemGroupedType.LeaveFromGroup: action = SR.CaldeTor_Feed_Action_LeaveFromGroup; break;
				case FeedItemGroupedType.MembersAddedToGroup: action = SR.CaldeTor_Feed_Action_MembersAddedToGroup; break;
				case FeedItemGroupedType.RemovedFromGroup: action = SR.CaldeTor_Feed_Action_RemovedFromGroup; break;
				case FeedItemGroupedType.GroupNameUpdated: action = SR.CaldeTor_Feed_Action_GroupNameUpdated; break;
				case FeedItemGroupedType.RemovedFromGroups: action = SR.CaldeTor_Feed_Action_RemovedFromGroups; break;
				case FeedItemGroupedType.MemberAddedToGroups: action = SR.CaldeTor_Feed_Action_MemberAddedToGroups; break;
				case FeedItemGroupedType.JoinInGroups: action = SR.CaldeTor_Feed_Action_JoinInGroups; break;
				case FeedItemGroupedType.LeaveFromGroups: action = SR.CaldeTor_Feed_Action_LeaveFromGroups; break;
				default: action = null; break;
			}
			var groups = d.GetGroupsFromEvents();
			return string.IsNullOrEmpty(groups) ? action : $"{action} {groups}";
		}
	}
}
