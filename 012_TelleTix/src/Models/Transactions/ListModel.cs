/*
 * Fetches one server page of transactions for the range and page held by PagedModel. A filter is
 * applied when FilterValue is set, and results are sorted by Sorting. Load replaces Items with the
 * page and copies its total and start offset into the paged state.
 */
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using Api.Portable.Core;
using TalvoTor.Api.Requests.Transactions;

namespace TelleTix.Models.Transactions
{
	public class ListModel : PagedModel
	{
		readonly QuaritroUserModel _user;

		#region Properties

		public TransactionsSortingDescriptor Sorting { get; set; }
		public TransactionsFilter Filter { get; set; }
		public TalvoTorWebModelsTransactionsTransactionsListPage Result { get; set; }
		public SourceList<TalvoTorWebModelsTransactionsTransaction> Items { get; } = new SourceList<TalvoTorWebModelsTransactionsTransaction>();

		public ListModel(QuaritroUserModel user)
		{
			_user = user;
		}
		public override async Task Load(ApiRequestMode mode)
		{
			GetTransactionsRequest request;
			// Filter is sent only with a non-empty FilterValue. Sorting has to be non-null on both
			// branches.
			if (!string.IsNullOrEmpty(FilterValue))
			{
				request = new GetTransactionsRequest(
					From, To, PageNumber, PageSize,
				   Filter, FilterValue
					, Sorting.Dir, Sorting.Sort);
			}
			else
			{
				request = new GetTransactionsRequest(
					From, To, PageNumber, PageSize, 
					Sorting.Dir, Sorting.Sort);
			}
			var transactionsListModelTask = _user.Execute(request, purpose: false);
			await Task.WhenAll(transactionsListModelTask)
			.ConfigureAwait(true);
			// The task completed inside WhenAll, so Result does not block.
			Result = transactionsListModelTask.Result;
			Total = Result.Total;
			ResultFrom = Result.From;
			Items.Update(Result.Data);
		}
		#endregion
	}
}
