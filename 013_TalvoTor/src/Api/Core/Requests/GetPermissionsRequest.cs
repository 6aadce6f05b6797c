/*
 * Fetches the permissions set for one correspondent. The WMID is stored by the WmidApiRequest base
 * and passed to the permissions API.
 */
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetPermissionsRequest : WmidApiRequest<TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions, ICorrespondentPermissionsApi>, IRetriableRequest
	{
		public GetPermissionsRequest(string wmid) : base(wmid)
		{
		}

		public override Task<TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions> Execute(ICorrespondentPermissionsApi api)
		{
			return api.CorrespondentPermissionsGetAsync(Wmid);
		}
	}
}
