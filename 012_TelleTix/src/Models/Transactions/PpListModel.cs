/*
 * Lists pseudo-purse transactions for the From–To range. When Purse is empty, it first loads the
 * user's pseudo-purses and picks the one for System. Each Load replaces Items and copies Total and
 * From from the result into the paged state.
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
using TelleTix.ViewModels;
using TalvoTor.Api.Requests.Transactions;

namespace TelleTix.Models.Transactions
{
	public class PpListModel : PagedModel
	{
		readonly QuaritroUserModel _user;

		#region Properties
		public int System { get; set; }
		public string Purse { get; set; }
		public TalvoTorWebModelsTransactionsTransactionsListPage Result { get; set; }
		public SourceList<TalvoTorWebModelsTransactionsTransaction> Items { get; } = new SourceList<TalvoTorWebModelsTransactionsTransaction>();

		public PpListModel(QuaritroUserModel user)
		{
			_user = user;
		}
		public override async Task Load(ApiRequestMode mode)
		{
			if (string.IsNullOrEmpty(Purse))
			{
				// The cache is tried before the web.
				await _user.Purses.PseudoPurses.Load(ApiRequestMode.CacheElseWeb).ConfigureAwait(true);
				// The first purse with a matching SystemId wins. If none matches, Purse remains
				// null.
				Purse = _user.Purses.PseudoPurses.Items
					.FirstOrDefault(x => x.SystemId == System)?.PurseName;
			}
			// Paging fields are not sent; only System, Purse and the date range shape the request.
			var request = new GetPpTransactionsRequest(System, Purse, From, To);
			
			var page = await _user.Execute(request, purpose: false)
				.ConfigureAwait(true);
			Result = page;
			Total = Result.Total;
			ResultFrom = Result.From;
			Items.Update(Result.Data);
		}
		#endregion
	}
}
