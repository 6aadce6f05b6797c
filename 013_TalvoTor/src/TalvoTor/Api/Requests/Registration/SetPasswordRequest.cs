/*
 * Sets the password for a registration operation named by OperationId. Each time Execute runs, it
 * builds a new set-password model holding only Password and sends it with the operation id,
 * returning the registration result.
 */
using System;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationResult;

namespace TalvoTor.Api.Requests.Registration
{
	public class SetPasswordRequest : ApiRequestContext<Result, IRegistrationApi>
	{
		public string Password { get; set; }
		public Guid OperationId { get; set; }

		public SetPasswordRequest (Guid operationId, string password)
		{
			OperationId = operationId;
			Password = password;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IRegistrationApi api)
		{
			var model = new TalvoTorWebModelsRegistrationRegistrationSetPasswordModel ();
			model.Password = Password;
			return api.RegistrationSetPasswordAsync (OperationId, model);
		}
		#endregion
	}
}
