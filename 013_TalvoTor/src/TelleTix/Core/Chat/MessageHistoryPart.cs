/*
 * History of chat messages keyed by message id, with a copy for cloning and the sent date of the
 * oldest message.
 */
using System.Runtime.CompilerServices;
using IO.Swagger.Model;
using MessagePack;

namespace TelleTix.Core.Chat
{
	[MessagePackObject(true)]
	public class MessageHistoryPart : HistoryPart<TalvoTorWebModelsMessagesMessage>
	{
		public MessageHistoryPart()
		{ }

		public MessageHistoryPart(MessageHistoryPart old) : base(old)
		{

		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override long GetKey(TalvoTorWebModelsMessagesMessage item)
		{
			return item.Id;
		}

		public MessageHistoryPart Clone()
		{
			return new MessageHistoryPart(this);
		}

		public System.DateTime GetMinDate()
		{
			TalvoTorWebModelsMessagesMessage msg;
			// Looks up the item at MinId. MinId throws on an empty part; a missing key returns
			// DateTime.MinValue.
			if (Items.TryGetValue(MinId, out msg))
			{
				return msg.SentDate;
			}
			return System.DateTime.MinValue;
		}
	}
}
