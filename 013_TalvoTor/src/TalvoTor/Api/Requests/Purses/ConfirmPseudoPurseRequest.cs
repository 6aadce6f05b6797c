/*
 * Sends a confirmation model for a pseudo purse and returns a
 * TalvoTorWebModelsPseudoPurseCreateResult. CreatePseudoPurseRequest returns the same type, so
 * callers can handle the results of both steps in one way.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPseudoPurseCreateResult;

namespace TalvoTor.Api.Requests.Purses
{
	public class ConfirmPseudoPurseRequest : ApiRequestContext<Result, IPursesApi>
	{
		public TalvoTorWebModelsPursesConfirmModel Model { get; set; }

		public ConfirmPseudoPurseRequest (TalvoTorWebModelsPursesConfirmModel model)
		{
			Model = model;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPursesApi api)
		{
			return api.PursesConfirmPseudoPurseAsync (Model);
		}
		#endregion
	}
}
