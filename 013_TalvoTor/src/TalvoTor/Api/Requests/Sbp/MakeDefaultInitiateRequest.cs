/*
 * Starts the make-default flow on the Sbp API with no input and returns the client's initiate
 * result unchanged.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsInitiateResult;

namespace TalvoTor.Api.Requests.Sbp
{
	public class MakeDefaultInitiateRequest : ApiRequestContext<Result, ISbpApi>
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (ISbpApi api)
		{
			return api.SbpMakeDefaultInitiateAsync ();
		}
		#endregion
	}
}
