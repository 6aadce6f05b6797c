// Stands in for the back end's routes of links, background work and the real-time channel: the
// token of the signal channel (INotificationsApi GetWmSignalToken) and the counters of the
// user's unanswered event notifications (ICaldeTorApi GetNotificationStats).
using TalvoTor.Api.Core.CaldeTor;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Links()
		{
			// The token the app opens the signal channel (Signal.cs) with
			Get("/notifications/wmSignalToken", c =>
			{
				var token = System.Guid.NewGuid().ToString("N");
				c.Store.SignalTokens[token] = c.User.Wmid;
				return token;
			});
			Get("/caldetor/notifications/stats", c =>
			{
				var open = c.Store.OpenEventNotifications(c.User);
				return new IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationStatsModel
				{
					GroupInvites = open.FindAll(t => t == AggregatedType.GroupOffer || t == AggregatedType.BusinessGroupOffer).Count,
					GroupJoinRequests = open.FindAll(t => t == AggregatedType.GroupRequest).Count,
					FriendOffers = open.FindAll(t => t == AggregatedType.FriendOffer).Count,
					Mentions = open.FindAll(t => t >= AggregatedType.MentionOnEvent && t <= AggregatedType.MentionOnGroupDiscussion).Count,
					EventAccess = open.FindAll(t => t == AggregatedType.GroupEventAccess).Count,
				};
			});
		}
	}
}
