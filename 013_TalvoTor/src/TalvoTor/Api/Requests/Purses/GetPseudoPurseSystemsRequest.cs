/*
 * Lists the systems available for pseudo purses. No input is needed, and the list comes straight
 * from the purses API without being awaited or changed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem>;

namespace TalvoTor.Api.Requests.Purses
{
	public class GetPseudoPurseSystemsRequest : ApiRequestContext<Result, IPursesApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPursesApi api)
		{
			return api.PursesGetPseudoPurseSystemsAsync ();
		}
		#endregion
	}
}
