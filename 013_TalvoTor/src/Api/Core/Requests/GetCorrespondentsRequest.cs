/*
 * Fetches the full correspondent list from the correspondents API with no parameters and returns
 * it unchanged; marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetCorrespondentsRequest : ApiRequestContext<List<TalvoTorWebModelsCorrespondentsCorrespondent>, ICorrespondentsApi>, IRetriableRequest
	{
		public override Task<List<TalvoTorWebModelsCorrespondentsCorrespondent>> Execute(ICorrespondentsApi api)
		{
			return api.CorrespondentsGetAsync();
		}
	}
}
