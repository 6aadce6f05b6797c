/*
 * Asks the login API to delete the current token; takes no parameters.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class DeleteTokenRequest : ApiRequestContext<ILoginApi>
	{
		public override Task ExecuteImpl(ILoginApi api)
		{
			return api.LoginDeleteAsync();
		}
	}
}
