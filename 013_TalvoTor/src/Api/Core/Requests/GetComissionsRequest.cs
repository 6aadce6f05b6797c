/*
 * Fetches the list of commissions from the commissions API with no parameters; marked
 * IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetComissionsRequest : ApiRequestContext<List<TalvoTorWebModelsComissionsComission>, IComissionsApi>, IRetriableRequest
	{
		public override Task<List<TalvoTorWebModelsComissionsComission>> Execute(IComissionsApi api)
		{
			return api.ComissionsGetAsync();
		}
	}
}
