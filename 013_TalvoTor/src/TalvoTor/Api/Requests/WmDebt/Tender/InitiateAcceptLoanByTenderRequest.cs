/*
 * Starts accepting a loan through an existing tender by sending the tender id and an accept model,
 * and returns an initiate result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class InitiateAcceptLoanByTenderRequest : ApiRequestContext<TalvoTorWebModelsWmDebtInitiateCreditLineResult, IWmDebtTenderApi>, IRetriableRequest
	{
		public InitiateAcceptLoanByTenderRequest(int id, TalvoTorWebModelsWmDebtAcceptTenderModel model)
		{
			Id = id;
			Model = model;
		}

		public override Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> Execute(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderInitiateAcceptLoanByTenderAsync(Id, Model);
		}

		/// <summary>
		/// Get-only, so the tender id is fixed once the request is constructed, while Model can
		/// still be replaced.
		/// </summary>
		public int Id { get; }

		public TalvoTorWebModelsWmDebtAcceptTenderModel Model { get; set; }
	}
}
