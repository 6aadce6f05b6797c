/*
 * Starts a confirmation by posting the initiate model to the confirmation API. It uses the
 * two-parameter base and overrides Execute, so the API's initiate result is returned to the
 * caller.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class ConfirmationInitiateRequest : ApiRequestContext<TalvoTorWebModelsConfirmationConfirmationInitiateResult, IConfirmationApi>
	{
		public TalvoTorWebModelsConfirmationConfirmationInitiateRequest Model { get; set; }

		public ConfirmationInitiateRequest(TalvoTorWebModelsConfirmationConfirmationInitiateRequest model)
		{
			Model = model;
		}

		public override Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> Execute(IConfirmationApi api)
		{
			return api.ConfirmationPostAsync(Model);
		}
	}
}
