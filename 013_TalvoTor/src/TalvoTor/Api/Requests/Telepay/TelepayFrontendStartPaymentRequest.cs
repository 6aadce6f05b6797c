/*
 * Starts a Telepay frontend payment for a contractor id with a start-payment model and returns the
 * start result. The constructor takes the id first and the model second, the same order the client
 * call uses, so values pass through without reordering.
 */
using System.Threading.Tasks;

using Api.Core;

using App.Utils;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsTelepayStartPaymentResult;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayFrontendStartPaymentRequest : ApiRequestContext<Result, ITelepayFrontendApi>
	{
		public TalvoTorWebModelsTelepayStartPaymentModel Model { get; set; }
		public int ContractorId { get; set; }

		public TelepayFrontendStartPaymentRequest (int contractorId, TalvoTorWebModelsTelepayStartPaymentModel model)
		{
			Model = model;
			ContractorId = contractorId;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendStartPaymentAsync (ContractorId, Model);
		}
		#endregion
	}
}
