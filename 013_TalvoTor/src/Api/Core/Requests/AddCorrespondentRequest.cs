/*
 * Holds a WMID and, when executed, wraps it in an add model and sends it to the correspondents
 * API, returning no result.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class AddCorrespondentRequest : ApiRequestContext<ICorrespondentsApi>
	{
		public string Wmid { get; set; }

		public AddCorrespondentRequest(string wmid)
		{
			Wmid = wmid;
		}

		public override Task ExecuteImpl(ICorrespondentsApi api)
		{
			return api.CorrespondentsAddAsync(new TalvoTorWebModelsCorrespondentsAddModel(Wmid));
		}
	}
}
