/*
 * Posts a Smartlock callback model to the Smartlock API. The request yields no value, and its task
 * completes with the client call.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Smartlock
{
	public class CallbackRequest: ApiRequestContext<ISmartlockApi>
	{
		public TalvoTorWebModelsSmartlockCallbackModel Model { get; set; }

		public CallbackRequest (TalvoTorWebModelsSmartlockCallbackModel model)
		{
			Model = model;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (ISmartlockApi api)
		{
			return api.SmartlockCallbackAsync (Model);
		}

		#endregion
	}
}
