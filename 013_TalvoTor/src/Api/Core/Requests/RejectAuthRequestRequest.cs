/*
 * Holds an authorization-request id and, when executed, asks the auth-requests API to reject it.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class RejectAuthRequestRequest : ApiRequestContext<IAuthRequestsApi>
	{
		public long Id { get; set; }

		public RejectAuthRequestRequest(long id)
		{
			Id = id;
		}

		public override Task ExecuteImpl(IAuthRequestsApi api)
		{
			// Id is narrowed to int.
			return api.AuthRequestsRejectAsync((int) Id);
		}
	}
}
