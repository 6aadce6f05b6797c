using System;
using System.Linq;
using Api.Portable.Core;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;

namespace TelleTix.Extensions
{
	using GroupOptionVisibility = TalvoTor.Api.Core.CaldeTor.GroupOptionVisibility;

	public static class TalvoTorWebModelsCaldeTorFeedItemModelExtensions
	{
		/// <summary>
		/// Unknown visibility values are shown as their numeric value rather than throwing.
		/// </summary>
		public static string GetGroupPrivacyDesc(this GroupOptionVisibility gt)
		{
			switch (gt)
			{
				case GroupOptionVisibility.Public:
					return SR.CaldeTor_Group_Details_Privacy_Public;
				case GroupOptionVisibility.Private:
					return SR.CaldeTor_Group_Details_Privacy_Private;
				case GroupOptionVisibility.Secret:
					return SR.CaldeTor_Group_Details_Privacy_Secret;
				case GroupOptionVisibility.WMPublic:
					return SR.CaldeTor_Group_Details_Privacy_WMPublic;
				default:
					return ((int)gt).ToString();
			}
		}

		#region QuaritroFileMediaProvider

		private static readonly TalvoTor.Api.Core.CaldeTor.AttachmentType[] WithImagePreview =
			{TalvoTor.Api.Core.CaldeTor.AttachmentType.Image};

		private static readonly TalvoTor.Api.Core.CaldeTor.AttachmentType[] WithAudioPreview =
			{TalvoTor.Api.Core.CaldeTor.AttachmentType.Audio};

		private static readonly TalvoTor.Api.Core.CaldeTor.AttachmentType[] WithVideoPreview =
			{TalvoTor.Api.Core.CaldeTor.AttachmentType.Video};

		public static bool HasAudioPreview(this TalvoTorWebModelsCaldeTorAttachmentViewModel p)
		{
			return WithAudioPreview.Contains((TalvoTor.Api.Core.CaldeTor.AttachmentType)p.AttachmentType);
		}

		public static bool HasVideoPreview(this TalvoTorWebModelsCaldeTorAttachmentViewModel p)
		{
			return WithVideoPreview.Contains((TalvoTor.Api.Core.CaldeTor.AttachmentType)p.AttachmentType);
		}

		/// <summary>
		/// A preview version still marked "processing" or missing is not playable, so the original
		/// "url" version is used instead; null when Versions is null.
		/// </summary>
		private static string GetPreviewOrOriginal(TalvoTorWebModelsCaldeTorAttachmentViewModel f, string preview)
		{
			var preview1 = f.Versions?.GetValue(preview);
			if (!string.IsNullOrEmpty(preview1) && preview1 != "processing") return preview1;
			return f.Versions?.GetValue("url");
		}

		public static string GetAudioUrl(this TalvoTorWebModelsCaldeTorAttachmentViewModel f)
		{
			return GetPreviewOrOriginal(f, "mp3");
		}

		public static string GetVideoUrl(this TalvoTorWebModelsCaldeTorAttachmentViewModel f)
		{
			return GetPreviewOrOriginal(f, "mp4");
		}

		public static bool HasImagePreview(this TalvoTorWebModelsCaldeTorAttachmentViewModel p)
		{
			return WithImagePreview.Contains((TalvoTor.Api.Core.CaldeTor.AttachmentType)p.AttachmentType);
		}

		#endregion QuaritroFileMediaProvider

		/// <summary>
		/// A feed item wrapping exactly one event is addressed by that event's id; otherwise by the
		/// feed item's own id.
		/// </summary>
		public static int GetEventId(this TalvoTorWebModelsCaldeTorFeedItemModel p)
		{
			if (p.Data?.Events?.Count == 1)
			{
				return p.Data.Events[0].Id;
			}

			return p.Id;
		}

		/// <summary>
		/// Non-Html editor modes get plain-text cleanup; Html mode content is passed through the
		/// Markdown converter.
		/// </summary>
		public static string GetMessage(this TalvoTorWebModelsCaldeTorEventViewModel p)
		{
			if (p.EditorMode != TalvoTorWebModelsCaldeTorEventViewModel.EditorModeEnum.Html)
				return p.Message.CleanCaldeTorText();
			return p.Message.Markdown2Html();
		}

		public static string GetMessage(this TalvoTorWebModelsCaldeTorDiscussDataViewModel p)
		{
			if (p.EditorMode != TalvoTorWebModelsCaldeTorDiscussDataViewModel.EditorModeEnum.Html)
				return p.Message.CleanCaldeTorText();
			return p.Message.Markdown2Html();
		}

		public static string GetMessage(this TalvoTorWebModelsCaldeTorFeedItemDataModel p)
		{
			if (p.EditorMode != TalvoTorWebModelsCaldeTorFeedItemDataModel.EditorModeEnum.Html)
				return p.Message.CleanCaldeTorText();
			return p.Message.Markdown2Html();
		}

		public static bool PanelInvisible(this TalvoTorWebModelsCaldeTorGroupViewModel p)
		{
			return p.ShowOption == TalvoTorWebModelsCaldeTorGroupViewModel.ShowOptionEnum.Invisible;
		}

		/// <summary>
		/// Builds "a, b, c" using the nickname, else the wmid; the trailing ", " is trimmed.
		/// Members.Items must not be null.
		/// </summary>
		public static string GetMembers(this TalvoTorWebModelsCaldeTorFeedItemGroupedViewModel p)
		{
			var membersString = p.Members.Items.Aggregate("", (current, item) => current + (item.Nickname ?? item.Wmid) + ", ");
			return membersString.TrimEnd(',', ' ');
		}

		/// <summary>
		/// Returns null when Events is null, and an empty string when no event has a group.
		/// </summary>
		public static string GetGroupsFromEvents(this TalvoTorWebModelsCaldeTorFeedItemDataModel p)
		{
			var items = p.Events?.Where(x => x.Group != null);
			var membersString = items?.Aggregate("", (current, eventData) => current + (eventData.Group.Name ?? eventData.Group.Name) + ", ");
			return membersString?.TrimEnd(',', ' ');
		}

		/// <summary>
		/// Grouped items take the date of their first event, falling back to the item date when
		/// there are no events.
		/// </summary>
		public static DateTime GetDate(this TalvoTorWebModelsCaldeTorFeedItemModel p)
		{
			switch ((TalvoTor.Api.Core.CaldeTor.FeedItemType)p.Type)
			{
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Post:
					return p.Data.DateCreated;
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Grouped:
					return p.Data.Events?.FirstOrDefault()?.DateCreated ?? p.Data.DateCreated;
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Service:
					return p.Data.DateCreated;
				default:
					return p.Data.DateCreated;
			}
		}

		/// <summary>
		/// Posts and grouped items show the author text, falling back to Desc; service items show
		/// the service name.
		/// </summary>
		public static string GetListItemText(this TalvoTorWebModelsCaldeTorFeedItemModel p)
		{
			switch ((TalvoTor.Api.Core.CaldeTor.FeedItemType)p.Type)
			{
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Post:
					return p.Data.Author?.GetCorrText() ?? p.Data.Desc;
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Grouped:
					return p.Data.Events?.FirstOrDefault()?.Author?.GetCorrText() ?? p.Data.Desc;
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Service:
					return p.Data.ServiceName;
				default:
					return p.Data.GetMessage();
			}
		}

		/// <summary>
		/// A repost shows the reposted event body first, then the discussion body, and only then
		/// the item's own message.
		/// </summary>
		public static string GetItemText(this TalvoTorWebModelsCaldeTorFeedItemDataModel p)
		{
			return p.Repost?.EventBody?.GetMessage()
					   ?? p.Repost?.DiscussBody?.GetMessage()
					   ?? p.GetMessage();
		}

		public static bool IsRepost(this TalvoTorWebModelsCaldeTorFeedItemDataModel p)
		{
			return p.Repost != null;
		}

		/// <summary>
		/// Grouped items show the first event's message, else the item text, which prefers repost
		/// content.
		/// </summary>
		public static string GetListItemDetail(this TalvoTorWebModelsCaldeTorFeedItemModel p)
		{
			switch ((TalvoTor.Api.Core.CaldeTor.FeedItemType)p.Type)
			{
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Post:
					return p.Data.GetMessage();
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Grouped:
					return p.Data.Events?.FirstOrDefault()?.GetMessage() ?? p.Data.GetItemText();
				case TalvoTor.Api.Core.CaldeTor.FeedItemType.Service:
					return p.Data.Desc;
				default:
					return p.Data.Desc;
			}
		}
	}
}
