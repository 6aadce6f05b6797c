/*
 * Starts creating a pseudo purse from the given model and returns the create result.
 * ConfirmPseudoPurseRequest sends a separate confirmation model and yields the same result type.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult;

namespace TalvoTor.Api.Requests.Purses
{
	public class CreatePseudoPurseRequest : ApiRequestContext<Result, IPursesApi>
	{
		public TalvoTorWebModelsPursesCreatePseudoPurseModel Model { get; set; }

		public CreatePseudoPurseRequest (TalvoTorWebModelsPursesCreatePseudoPurseModel model)
		{
			Model = model;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (IPursesApi api)
		{
			return api.PursesCreatePseudoPurseAsync (Model);
		}
		#endregion
	}
}
