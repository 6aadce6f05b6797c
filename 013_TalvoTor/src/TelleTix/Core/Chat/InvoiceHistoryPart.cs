/*
 * History of invoices keyed by invoice id and dated by pay date, or by issue date when the pay
 * date is null.
 */
using System;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;
using MessagePack;

namespace TelleTix.Core.Chat
{
	/// <summary>
	/// MessagePack serializes this type with its property names as keys.
	/// </summary>
	[MessagePackObject(true)]
	public class InvoiceHistoryPart : HistorySinglePart<TalvoTorWebModelsInvoice>
	{
		public InvoiceHistoryPart()
		{ }

		public InvoiceHistoryPart(InvoiceHistoryPart old)
			: base(old)
		{

		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override long GetKey(TalvoTorWebModelsInvoice item)
		{
			return item.Id;
		}

		protected override DateTime GetDate(TalvoTorWebModelsInvoice item)
		{
			return item.PayDate ?? item.IssueDate;
		}

		/// <summary>
		/// The copy constructor merges the old items, so the clone holds the same entries and the
		/// same dates.
		/// </summary>
		public InvoiceHistoryPart Clone()
		{
			return new InvoiceHistoryPart(this);
		}
	}
}
