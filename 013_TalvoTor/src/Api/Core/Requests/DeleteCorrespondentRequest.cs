/*
 * Holds a WMID and, when executed, asks the correspondents API to delete that correspondent,
 * returning no result.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class DeleteCorrespondentRequest : ApiRequestContext<ICorrespondentsApi>
	{
		public string Wmid { get; set; }

		public DeleteCorrespondentRequest(string wmid)
		{
			Wmid = wmid;
		}

		public override Task ExecuteImpl(ICorrespondentsApi api)
		{
			return api.CorrespondentsDeleteAsync(Wmid);
		}
	}
}
