/*
 * Fetches the agreement model for a tender described by a create-tender model, an operation type
 * and an integer id.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.Tender
{
	public class GetTenderAgreementRequest : ApiRequestContext<TalvoTorWebModelsWmDebtAgreementModel, IWmDebtTenderApi>, IRetriableRequest
	{
		public int Id { get; set; }
		public CreditOperationTypes Type { get; set; }
		public TalvoTorWebModelsWmDebtCreateTenderModel Model { get; set; }

		/// <summary>
		/// Constructor order is type, id, model, but Execute passes model, then type as int, then
		/// id, so both orders need attention when parameters are added.
		/// </summary>
		public GetTenderAgreementRequest(CreditOperationTypes type, int id, TalvoTorWebModelsWmDebtCreateTenderModel model)
		{
			Model = model;
			Type = type;
			Id = id;
		}

		public override Task<TalvoTorWebModelsWmDebtAgreementModel> Execute(IWmDebtTenderApi api)
		{
			return api.WmDebtTenderGetTenderAgreementAsync(Model, (int)Type, Id);
		}
	}
}
