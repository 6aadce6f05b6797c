/*
 * Fetches the default purse type from the purse types API. It takes no input and hands back the
 * client's task unchanged.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPurseTypesPurseType;

namespace TalvoTor.Api.Requests.PurseTypes
{
	public class GetDefaultRequest : ApiRequestContext<Result, IPurseTypesApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (IPurseTypesApi api)
		{
			return api.PurseTypesDefaultAsync ();
		}
		#endregion
	}
}
