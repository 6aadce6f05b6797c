/*
 * Fetches all correspondent groups from the correspondent-group API with no parameters and returns
 * them as a list; marked IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetCorrespondentGroupsRequest : ApiRequestContext<List<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentGroupGroup>, ICorrespondentGroupApi>, IRetriableRequest
	{
		public override Task<List<TalvoTorWebModelsCorrespondentGroupGroup>> Execute(ICorrespondentGroupApi api)
		{
			return api.CorrespondentGroupListAsync();
		}
	}
}
