/*
 * Completes a make-default operation on the Sbp API. The verify-answer model is sent together with
 * OperationId, and the request yields nothing beyond the task's completion.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Sbp
{
	public class MakeDefaultCompleteRequest : ApiRequestContext<ISbpApi>
	{
		public TalvoTorWebModelsConfirmationVerifyAnswerModel Model { get; set; }
		public Guid OperationId { get; set; }

		public MakeDefaultCompleteRequest (Guid operationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model)
		{
			Model = model;
			OperationId = operationId;
		}

		#region implemented abstract members of ApiRequestContext
		public override Task ExecuteImpl (ISbpApi api)
		{
			return api.SbpMakeDefaultCompleteAsync (OperationId, Model);
		}
		#endregion
	}
}
