/*
 * Reads the current Sbp settings model. It takes no parameters, and Execute returns the client's
 * task directly.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsSbpSbpSettingsModel;

namespace TalvoTor.Api.Requests.Sbp
{
	public class GetSettingsRequest : ApiRequestContext<Result, ISbpApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (ISbpApi api)
		{
			return api.SbpGetSettingsAsync ();
		}
		#endregion
	}
}
