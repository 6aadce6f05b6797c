/*
 * Submits a filled payment model for a Telepay context and returns the payment status result.
 * ContextId names the context and Model carries the form, and both go to the next-form endpoint in
 * that order.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using App.Utils;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentStatusResult;

namespace TalvoTor.Api.Requests.Telepay
{
	public class TelepayNextFormRequest : ApiRequestContext<Result, ITelepayFrontendApi>
	{
		public TalvoTorWebModelsTelepayPaymentModel Model { get; set; }
		public Guid ContextId { get; set; }

		public TelepayNextFormRequest (Guid contextId, TalvoTorWebModelsTelepayPaymentModel model)
		{
			Model = model;
			ContextId = contextId;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (ITelepayFrontendApi api)
		{
			return api.TelepayFrontendNextFormAsync (ContextId, Model);
		}
		#endregion
	}
}
