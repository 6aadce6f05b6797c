/*
 * Holds an authorization-request id and, when executed, asks the auth-requests API to accept it,
 * returning no result.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class AcceptAuthRequestRequest : ApiRequestContext<IAuthRequestsApi>
	{
		public long Id { get; set; }

		public AcceptAuthRequestRequest(long id)
		{
			Id = id;
		}

		public override Task ExecuteImpl(IAuthRequestsApi api)
		{
			// The long id is narrowed to int, which is the type the API call takes.
			return api.AuthRequestsAcceptAsync((int)Id);
		}
	}
}
