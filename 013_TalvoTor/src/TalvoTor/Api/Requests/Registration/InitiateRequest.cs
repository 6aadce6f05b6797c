/*
 * Starts registration by sending the initiate model and returns the registration initiate result.
 * ServiceCancellation has a class with the same name in another namespace, so the namespace
 * decides which one is used.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsRegistrationInitiateResult;

namespace TalvoTor.Api.Requests.Registration
{
	public class InitiateRequest : ApiRequestContext<Result, IRegistrationApi>
	{
		public TalvoTorWebModelsRegistrationRegistrationInitiateModel Model { get; set; }

		public InitiateRequest (TalvoTorWebModelsRegistrationRegistrationInitiateModel model)
		{
			Model = model;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IRegistrationApi api)
		{
			return api.RegistrationInitiateAsync (Model);
		}
		#endregion
	}
}
