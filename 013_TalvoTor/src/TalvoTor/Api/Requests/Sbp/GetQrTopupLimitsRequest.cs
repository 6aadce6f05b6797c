/*
 * Retrieves the list of QR top-up limits from the Sbp API. No input is required, and the client's
 * list is returned unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsSbpSbpTopupLimit>;

namespace TalvoTor.Api.Requests.Sbp
{
	public class GetQrTopupLimitsRequest : ApiRequestContext<Result, ISbpApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (ISbpApi api)
		{
			return api.SbpGetQrTopupLimitsAsync ();
		}
		#endregion
	}
}
