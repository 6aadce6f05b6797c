/*
 * Holds a WMID and a new nick and, when executed, saves the nick for that correspondent through
 * the correspondents API, returning no result.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class ChangeCorrespondentRequest : ApiRequestContext<ICorrespondentsApi>
	{
		public string Wmid { get; set; }

		public string Nick { get; set; }

		public ChangeCorrespondentRequest(string wmid, string nick)
		{
			Wmid = wmid;
			Nick = nick;
		}

		public override Task ExecuteImpl(ICorrespondentsApi api)
		{
			return api.CorrespondentsSaveAsync(Wmid, new TalvoTorWebModelsCorrespondentsSaveModel(Nick));
		}
	}
}
