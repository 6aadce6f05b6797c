/*
 * Sends a return-credit call for a credit id and the Full flag, yielding a transaction create
 * result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Credits
{
	public class ReturnCreditRequest : ApiRequestContext<TalvoTorWebModelsTransactionCreateResult, IWmDebtCreditsApi>, IRetriableRequest
	{
		public int Id { get; set; }
		/// <summary>
		/// Passed straight through as the second API argument.
		/// </summary>
		public bool Full { get; set; }

		public ReturnCreditRequest(int id, bool full)
		{
			Id = id;
			Full = full;
		}

		public override Task<TalvoTorWebModelsTransactionCreateResult> Execute(IWmDebtCreditsApi api)
		{
			return api.WmDebtCreditsReturnCreditAsync(Id, Full);
		}
	}
}
