/*
 * Keeps a running list of outgoing invoices, going back in time. Load replaces Items with what the
 * invoice data source holds. LoadMore asks that source for older invoices, using Date as the
 * cursor. After each batch, Date moves to the earliest IssueDate seen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Utils.Extensions;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.OutgoingInvoices
{
	public class AllListModel : Model
	{
		readonly QuaritroUserModel _user;
		
		#region Properties
		public SourceList<TalvoTorWebModelsInvoice> Items { get; } = new SourceList<TalvoTorWebModelsInvoice>();
		public AllListModel(QuaritroUserModel user)
		{
			_user = user;
		}
		
		public override async Task Load(ApiRequestMode mode)
		{
			// MaxValue is the cursor value when no invoice is held yet.
			Date = DateTime.MaxValue;
			await _user.OutgoingInvoices.Load(mode)
				.ConfigureAwait(true);
			var list = _user.OutgoingInvoices.ToList();
			if (list != null)
			{
				Items.Update(list);
				if (list.Count > 0)
				{
					Date = list.Min(x => x.IssueDate);
				}
				// Paging stops only after a batch comes back empty, not after a short batch.
				CanLoadMore = list.Count > 0;
			}
		}

		public DateTime Date { get; set; }
		public int PageSize { get; set; }
		public bool CanLoadMore { get; private set; }

		public async Task LoadMore()
		{
			// Date must already hold the earliest IssueDate from Load or an earlier LoadMore.
			var list = await _user.OutgoingInvoices.LoadMore(Date)
				.ConfigureAwait(true);
			if (list.Count > 0)
			{
				Items.AddRange(list);
				Date = list.Min(x => x.IssueDate);
			}
			CanLoadMore = list.Count > 0;
		}
		#endregion
	}
}
