/*
 * GetTotal adds the five counters of a notification stats model into one int total.
 */
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
	public static class TalvoTorWebModelsCaldeTorNotificationStatsModelExtensions
	{
		public static int GetTotal(this TalvoTorWebModelsCaldeTorNotificationStatsModel p)
		{
			return p.FriendOffers + p.GroupInvites + p.Mentions + p.GroupJoinRequests + p.EventAccess;
		}
	}
}
