/*
 * Completes a confirmation: holds the confirmation id and the verify-answer model, and on
 * execution sends both to the confirmation API's put call, returning no result.
 */
using System;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class ConfirmationCompleteRequest : ApiRequestContext<IConfirmationApi>
	{
		public TalvoTorWebModelsConfirmationVerifyAnswerModel Model { get; set; }

		public Guid ConfirmationId { get; set; }

		public ConfirmationCompleteRequest(Guid confirmationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model)
		{
			Model = model;
			ConfirmationId = confirmationId;
		}

		public override Task ExecuteImpl(IConfirmationApi api)
		{
			// The model is passed as given, with no check or null test here.
			return api.ConfirmationPutAsync(ConfirmationId, Model);
		}
	}
}
