/*
 * History of transactions keyed by transaction id and dated by update date. The date decides
 * whether a new batch extends or replaces the stored range.
 */
using System;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;
using MessagePack;

namespace TelleTix.Core.Chat
{
	[MessagePackObject(true)]
	public class TransHistoryPart : HistorySinglePart<TalvoTorWebModelsTransactionsTransaction>
	{
		public TransHistoryPart()
		{ }

		public TransHistoryPart(TransHistoryPart old)
			: base(old)
		{

		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override long GetKey(TalvoTorWebModelsTransactionsTransaction item)
		{
			return item.Id;
		}

		protected override DateTime GetDate(TalvoTorWebModelsTransactionsTransaction item)
		{
			return item.UpdateDate;
		}

		/// <summary>
		/// Copies through the base, which merges the old items into a new part.
		/// </summary>
		public TransHistoryPart Clone()
		{
			return new TransHistoryPart(this);
		}
	}
}
