/*
 * Confirms a registration operation with an answer string. Execute wraps Answer in a new confirm
 * model on each call and sends it alongside OperationId in one client call, returning the confirm
 * result.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationConfirmResult;

namespace TalvoTor.Api.Requests.Registration
{
	public class SmsConfirmRequest : ApiRequestContext<Result, IRegistrationApi>
	{
		public string Answer { get; set; }

		public Guid OperationId { get; set; }

		public SmsConfirmRequest (Guid operationId, string answer)
		{
			OperationId = operationId;
			Answer = answer;
		}

		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IRegistrationApi api)
		{
			var model = new TalvoTorWebModelsRegistrationRegistrationConfirmModel ();
			model.Answer = Answer;
			return api.RegistrationConfirmAsync (OperationId, model);
		}
		#endregion
	}
}
