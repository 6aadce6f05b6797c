// The server stand-in's state for links, background work and the real-time channel.
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The event notifications (group invitations, mentions, ...) of each user, by WMID.</summary>
		public Dictionary<string, List<TalvoTorWebModelsCaldeTorNotificationViewModel>> EventNotifications { get; set; } =
			new Dictionary<string, List<TalvoTorWebModelsCaldeTorNotificationViewModel>>();

		/// <summary>The signal channel's tokens the API gave out, with the WMID each names.</summary>
		public Dictionary<string, string> SignalTokens { get; } = new Dictionary<string, string>();

		/// <summary>The kinds of the user's event notifications not answered yet.</summary>
		public List<AggregatedType> OpenEventNotifications(User user) =>
			(EventNotifications.TryGetValue(user.Wmid, out var all) ? all : new List<TalvoTorWebModelsCaldeTorNotificationViewModel>())
			.Where(n => !n.Reacted).Select(n => (AggregatedType)(int)n.Type).ToList();
	}
}
