// Stands in for the back end's routes of the events' notifications (a group's invitation answered),
// reactions and viewers (ICaldeTorApi), the user's avatar, and the answer to a confirmation-code
// push (INotificationsApi NotificationsPushAnswer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IO.Swagger.Model;
using Microsoft.AspNetCore.Http;
using TalvoTor.Api.Core.CaldeTor;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Events()
		{
			// A code notification's code goes to the site that asked for it, once
			Post("/notifications/pushAnswer/{id}", c =>
			{
				var n = c.User.Notifications.FirstOrDefault(x => x.Id == c.Long("id")) ?? throw new Refusal(404, "No such notification");
				if (!n.CanSendToSite)
					throw new Refusal(400, "This notification has no code to send");
				n.CanSendToSite = false;
				n.IsNew = false;
				return null;
			});

			// The user's event notifications, newest first, a page older than edgeId (0: the newest)
			Get("/caldetor/notifications/{edgeId}/{count}", c => Page(EventNotifications(c)
				.Where(n => (c.Int("edgeId") == 0 || n.Id < c.Int("edgeId")) && (string.IsNullOrEmpty(c["search"]) || (n.Text ?? "").Contains(c["search"], StringComparison.OrdinalIgnoreCase)))
				.OrderByDescending(n => n.Id), c.Int("count")));

			// A group's invitation: read by the group, answered by its notification's id; agreeing puts the group among the user's
			Get("/caldetor/group/{id}/inviteinfo", c =>
			{
				var n = EventNotifications(c).FirstOrDefault(x => IsOffer(x) && !x.Reacted && x.Group != null && SameGroup(x.Group.Uid, c["id"]))
					?? throw new Refusal(404, "No invitation to this group");
				return new TalvoTorWebModelsCaldeTorGroupInviteInfoModel
				{
					Uid = n.Group.Uid, Name = n.Group.Name, Icons = n.Group.Icons, Visibility = (TalvoTorWebModelsCaldeTorGroupInviteInfoModel.VisibilityEnum)(int)n.Group.Visibility,
					Invite = new TalvoTorWebModelsCaldeTorGroupInviteDescViewModel { OfferId = n.Id, Author = n.User, DateCreated = n.DateCreated },
				};
			});
			foreach (var agree in new[] { true, false })
				Post("/caldetor/groups/offers/{offerId}/" + (agree ? "agree" : "disagree"), c =>
				{
					var n = EventNotifications(c).FirstOrDefault(x => x.Id == c.Int("offerId") && IsOffer(x)) ?? throw new Refusal(404, "No such invitation");
					if (n.Reacted)
						throw new Refusal(400, "The invitation is already answered");
					n.Reacted = true;
					n.Reaction = agree ? TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._1 : TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._2;
					if (agree && n.Group != null && !c.User.EventGroups.Any(g => SameGroup(g.Uid, n.Group.Uid)))
						c.User.EventGroups.Add(n.Group);
					return null;
				});

			// Reactions to an event or a comment: given, withdrawn, and who gave them (reaction 0: any)
			foreach (var (kind, id) in new[] { ("event", "eventId"), ("discussion", "id") })
			{
				var path = $"/caldetor/{kind}/{{{id}}}/reactions/{{reaction}}";
				Func<Call, string> key = c => kind == "event" ? "event " + Event(c, c.Int(id)).Id : "discussion " + Comment(c, c.Int(id)).Id;
				Get(path, c =>
				{
					var all = c.Store.ReactionsTo(key(c)).Where(r => c.Int("reaction") == 0 || r.Reaction == c.Int("reaction")).ToList();
					return new TalvoTorWebModelsCaldeTorReactionUsersViewModel { Items = all, Total = all.Count };
				});
				foreach (var add in new[] { true, false })
				{
					Handler react = c =>
					{
						c.Store.React(c.User, key(c), c.Int("reaction"), add);
						return kind == "event" ? c.Store.AsSeenBy(Event(c, c.Int(id)), c.User) : null;
					};
					if (add)
						Post(path, react);
					else
						Delete(path, react);
				}
			}

			// Who opened an event's discussion, and who opened it since a comment was written
			Get("/caldetor/event/{eventId}/viewers", c => Viewers(c, Event(c, c.Int("eventId")).Id, DateTime.MinValue));
			Get("/caldetor/discussion/{id}/viewers", c =>
			{
				var d = Comment(c, c.Int("id"));
				return Viewers(c, d.EventId, d.DateCreated ?? DateTime.MinValue);
			});

			// The user's avatar, kept in a folder beside the server so that it outlives a restart, and answered at the avatar address
			Post("/caldetor/avatar", c =>
			{
				Directory.CreateDirectory(AvatarFolder);
				System.IO.File.WriteAllBytes(Path.Combine(AvatarFolder, c.User.Wmid), c.Body<TalvoTorWebModelsCaldeTorSetAvatarModel>().Data);
				return null;
			});
			Get("/open/avatar.aspx", c => c.Store.FindUser(c["w"]) is Store.User u && System.IO.File.Exists(Path.Combine(AvatarFolder, u.Wmid))
				? Results.File(Path.Combine(AvatarFolder, u.Wmid)) : throw new Refusal(404, "No avatar"), true);
		}

		static readonly string AvatarFolder = Path.Combine(AppContext.BaseDirectory, "avatars");

		static List<TalvoTorWebModelsCaldeTorNotificationViewModel> EventNotifications(Call c) =>
			c.Store.EventNotifications.TryGetValue(c.User.Wmid, out var all) ? all : new List<TalvoTorWebModelsCaldeTorNotificationViewModel>();

		static bool IsOffer(TalvoTorWebModelsCaldeTorNotificationViewModel n) =>
			(AggregatedType)(int)n.Type == AggregatedType.GroupOffer || (AggregatedType)(int)n.Type == AggregatedType.BusinessGroupOffer;

		static bool SameGroup(string a, string b) => string.Equals(a?.Replace("-", ""), b?.Replace("-", ""), StringComparison.OrdinalIgnoreCase);

		static TalvoTorWebModelsCaldeTorEventViewModel Event(Call c, int id) => c.Store.Feed.SelectMany(f => f.Data?.Events ?? new List<TalvoTorWebModelsCaldeTorEventViewModel>())
			.FirstOrDefault(e => e.Id == id) ?? throw new Refusal(404, "No such event");

		static TalvoTorWebModelsCaldeTorDiscussDataViewModel Comment(Call c, int id) => c.Store.Comments.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such comment");

		static TalvoTorWebModelsCaldeTorViewersViewModel Viewers(Call c, int eventId, DateTime since)
		{
			var seen = c.Store.SeenOf(eventId).Where(x => x.Value >= since).OrderByDescending(x => x.Value).Select(x => new TalvoTorWebModelsCaldeTorUserDateSeenViewModel
			{
				Wmid = x.Key, NickName = c.Store.FindUser(x.Key)?.Nick ?? x.Key, DateSeen = x.Value,
			}).ToList();
			return new TalvoTorWebModelsCaldeTorViewersViewModel { Items = seen, Total = seen.Count };
		}
	}
}
