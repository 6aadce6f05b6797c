/*
 * Fetches the user's region data from the Telepay API with no inputs and returns the geo data
 * model unchanged.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsTelepayUserGeoData;

namespace TalvoTor.Api.Requests.Telepay
{
	public class GetUserRegionRequest : ApiRequestContext<Result, ITelepayApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (ITelepayApi api)
		{
			return api.TelepayGetRegionAsync ();
		}
		#endregion
	}
}
