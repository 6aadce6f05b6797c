/*
 * Holds several message history parts and joins those whose id ranges overlap.
 */
using System.Linq;
using System.Collections.Generic;
using IO.Swagger.Model;
using MessagePack;

namespace TelleTix.Core.Chat
{
	[MessagePackObject(true)]
	public class MessageHistoryParts
	{
		public List<MessageHistoryPart> Parts { get; set; }

		public MessageHistoryParts()
		{
			Parts = new List<MessageHistoryPart>();
		}

		public MessageHistoryParts(IEnumerable<MessageHistoryPart> list)
		{
			Parts = new List<MessageHistoryPart>(list);
		}

		public void UnionIfPossible()
		{
			// Picks a part that some other part can be merged with. The loop ends when no two
			// parts overlap.
			var part1 = Parts.FirstOrDefault(x => Parts.Any(y => y.CanBeMerged(x)));
			while (part1 != null)
			{
				var part2 = Parts.FirstOrDefault(y => y.CanBeMerged(part1));
				// Copies part2's messages into part1, then removes part2, so each pass reduces the
				// part count by one.
				part1.Merge(part2.Items.Select(x => x.Value).ToList());
				Parts.Remove(part2);
				part1 = Parts.FirstOrDefault(x => Parts.Any(y => y.CanBeMerged(x)));
			}
		}

		public MessageHistoryParts Clone()
		{
			// Clones each part, so changes to the copy's parts leave this list's parts unchanged.
			return new MessageHistoryParts(Parts.Select(part => part.Clone()));
		}
	}
}
