/*
 * Sends a prepared avatar model to the CaldeTor API; the caller builds the model, and this request
 * only forwards it and returns no result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
	public class SetAvatarRequest : ApiRequestContext<ICaldeTorApi>
	{
		public TalvoTorWebModelsCaldeTorSetAvatarModel Model { get; set; }

		public SetAvatarRequest(TalvoTorWebModelsCaldeTorSetAvatarModel model)
		{
			Model = model;
		}

		public override Task ExecuteImpl(ICaldeTorApi api)
		{
			return api.CaldeTorSetAvatarAsync(Model);
		}
	}
}
