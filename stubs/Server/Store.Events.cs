// The server stand-in's state for the events' reactions and viewers.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The reactions users can give events and comments (reactions/info).</summary>
		public List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel> EventReactionKinds { get; set; } = new List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>();

		/// <summary>The users' reactions to each event ("event 5") and comment ("discussion 7"), one a user.</summary>
		[JsonIgnore]
		public Dictionary<string, List<TalvoTorWebModelsCaldeTorUserReactionViewModel>> Reactions { get; } = new Dictionary<string, List<TalvoTorWebModelsCaldeTorUserReactionViewModel>>();

		/// <summary>When each user (by WMID) last opened each event's discussion, by event id.</summary>
		[JsonIgnore]
		public Dictionary<int, Dictionary<string, DateTime>> Seen { get; } = new Dictionary<int, Dictionary<string, DateTime>>();

		public List<TalvoTorWebModelsCaldeTorUserReactionViewModel> ReactionsTo(string key) =>
			Reactions.TryGetValue(key, out var all) ? all : Reactions[key] = new List<TalvoTorWebModelsCaldeTorUserReactionViewModel>();

		public Dictionary<string, DateTime> SeenOf(int eventId) => Seen.TryGetValue(eventId, out var all) ? all : Seen[eventId] = new Dictionary<string, DateTime>();

		/// <summary>The user gives a reaction (in place of their earlier one) or withdraws it.</summary>
		public void React(User user, string key, int reaction, bool add)
		{
			var all = ReactionsTo(key);
			if (!add)
			{
				all.RemoveAll(r => r.Wmid == user.Wmid && r.Reaction == reaction);
				return;
			}
			if (EventReactionKinds.All(k => k.Reaction != reaction))
				throw new Refusal(400, "No such reaction");
			all.RemoveAll(r => r.Wmid == user.Wmid);
			all.Add(new TalvoTorWebModelsCaldeTorUserReactionViewModel { Wmid = user.Wmid, Nickname = user.Nick, Reaction = reaction, Date = DateTime.UtcNow });
		}

		/// <summary>How many gave each reaction, the user's own marked.</summary>
		TalvoTorWebModelsCaldeTorReactionViewModel ReactionStats(string key, User user)
		{
			var all = ReactionsTo(key);
			return new TalvoTorWebModelsCaldeTorReactionViewModel
			{
				Count = all.Count,
				Reactions = all.GroupBy(r => r.Reaction).Select(g => new TalvoTorWebModelsCaldeTorUserReactionStatsViewModel
				{
					Reaction = g.Key, Count = g.Count(), IsMine = g.Any(r => r.Wmid == user.Wmid),
				}).ToList(),
			};
		}

		TalvoTorWebModelsCaldeTorEventStatsViewModel EventStats(int id, User user) => new TalvoTorWebModelsCaldeTorEventStatsViewModel
		{
			DiscussCount = Comments.Count(x => x.EventId == id), ViewsCount = SeenOf(id).Count, Reactions = ReactionStats("event " + id, user),
		};

		/// <summary>A copy of a feed item, event or comment with its counts as this user reads them.</summary>
		public T AsSeenBy<T>(T item, User user)
		{
			var copy = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));
			switch (copy)
			{
				case TalvoTorWebModelsCaldeTorFeedItemModel f when f.Data != null:
					f.Data.Stats = EventStats(f.Id, user);
					f.Data.Events?.ForEach(e => e.Stats = EventStats(e.Id, user));
					break;
				case TalvoTorWebModelsCaldeTorEventViewModel e:
					e.Stats = EventStats(e.Id, user);
					break;
				case TalvoTorWebModelsCaldeTorDiscussDataViewModel d:
					d.Reactions = ReactionStats("discussion " + d.Id, user);
					break;
			}
			return copy;
		}
	}
}
