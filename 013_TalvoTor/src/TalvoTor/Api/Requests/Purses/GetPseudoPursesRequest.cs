/*
 * Lists pseudo purses from the purses API with no parameters. The client's list is returned as is,
 * through the client's own task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse>;

namespace TalvoTor.Api.Requests.Purses
{
	public class GetPseudoPursesRequest : ApiRequestContext<Result, IPursesApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPursesApi api)
		{
			return api.PursesGetPseudoPursesAsync ();
		}
		#endregion
	}
}
