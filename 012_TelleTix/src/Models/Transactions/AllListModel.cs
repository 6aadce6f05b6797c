/*
 * Keeps a running list of transactions, going back in time. The list is either for all
 * transactions or for one correspondent given by Wmid. Load replaces Items and LoadMore appends
 * older ones. Date is the cursor between calls, and it moves to the earliest timestamp of each
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Utils.Extensions;
using DynamicData;
using IO.Swagger.Model;
using Xamarin.Forms;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Xamarin.Essentials;

namespace TelleTix.Models.Transactions
{
	public class AllListModel : Model
	{
		readonly QuaritroUserModel _user;
		
		#region Properties
		public SourceList<TalvoTorWebModelsTransactionsTransaction> Items { get; } = new SourceList<TalvoTorWebModelsTransactionsTransaction>();
		public AllListModel(QuaritroUserModel user)
		{
			_user = user;
		}

		/// <summary>
		/// An empty Wmid selects the overall source, and any other value selects that
		/// correspondent's source. Load and LoadMore both read Wmid here, so it should not change
		/// between them.
		/// </summary>
		TransDataSource GetDs()
		{
			if(string.IsNullOrEmpty(Wmid))
				return _user.Transactions;
			return _user.Transactions.ByCorr(Wmid);
		}
		
		public override async Task Load(ApiRequestMode mode)
		{
			// MaxValue is the cursor value when nothing is held yet.
			Date = DateTime.MaxValue;
			var list = await GetDs().Get(mode).ConfigureAwait(true);
			if (list != null)
			{
				Items.Update(list);
				if (list.Count > 0)
				{
					// Items with SystemId 0 are dated by UpdateDate, and all others by CreateDate.
					// The cursor is the earliest of those dates.
					Date = list.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
				}
				CanLoadMore = list.Count > 0;
			}
		}

		public DateTime Date { get; set; }
		public string Wmid { get; set; }
		public bool CanLoadMore { get; private set; }

		public async Task LoadMore()
		{
			var list = await GetDs().LoadMore(Date).ConfigureAwait(true);
			if (list.Count > 0)
			{
				Items.AddRange(list);
				Date = list.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
			}
			// Paging stops only after a batch comes back empty.
			CanLoadMore = list.Count > 0;
		}
		#endregion
	}
}
