/*
 * Holds a list of notification history parts and compacts it. UnionIfPossible first drops every
 * part that has no items, then keeps merging parts that can be merged until no such pair is left.
 * Clone builds a new holder from each part's Clone result. MessagePackObject(true) keys the
 * serialized members by their names.
 */
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using Newtonsoft.Json;
using IO.Swagger.Model;

namespace TalvoTor.Api.Core.Notifications
{
	[MessagePackObject(true)]
	public class NotificationsHistoryParts
	{
		public List<NotificationsHistoryPart> Parts { get; set; }

		public NotificationsHistoryParts()
		{
			Parts = new List<NotificationsHistoryPart>();
		}

		public NotificationsHistoryParts(IEnumerable<NotificationsHistoryPart> list)
		{
			// Copies the sequence into a new list, so adding to or removing from Parts later
			// leaves the source collection unchanged; the part objects themselves are still
			// shared.
			Parts = new List<NotificationsHistoryPart>(list);
		}

		public void UnionIfPossible()
		{
			// Removes empty parts one at a time and searches again after each removal, so the list
			// is never changed while it is being enumerated.
			var emptyItem = Parts.FirstOrDefault(x => x.Items.Count == 0);
			while (emptyItem != null)
			{
				Parts.Remove(emptyItem);
				emptyItem = Parts.FirstOrDefault(x => x.Items.Count == 0);
			}

			// Picks the first part that some part can merge. Each pass removes one part, so the
			// loop runs at most Parts.Count times and stops once no pair can be merged.
			var mergeNotPossibleItem = Parts.FirstOrDefault(x => Parts.Any(y => y.CanBeMerged(x)));
			while (mergeNotPossibleItem != null)
			{
				var nextItem = Parts.FirstOrDefault(y => y.CanBeMerged(mergeNotPossibleItem));
				// Moves the Value of each item in nextItem into the kept part, and nextItem is
				// then dropped, so its items remain only in the kept part.
				mergeNotPossibleItem.Merge(nextItem.Items.Select(x => x.Value).ToList());
				Parts.Remove(nextItem);

				mergeNotPossibleItem = Parts.FirstOrDefault(x => Parts.Any(y => y.CanBeMerged(x)));
			}
		}

		public NotificationsHistoryParts Clone()
		{
			return new NotificationsHistoryParts(Parts.Select(part => part.Clone()));
		}
	}
}
