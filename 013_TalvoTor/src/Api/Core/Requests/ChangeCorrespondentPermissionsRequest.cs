/*
 * Holds a WMID and a permission set and, when executed, sends the permissions in a save model to
 * the correspondent-permissions API for that WMID.
 */
using System.Threading.Tasks;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class ChangeCorrespondentPermissionsRequest : ApiRequestContext<ICorrespondentPermissionsApi>
	{
		public UserPermissions Permissions { get; set; }

		public string Wmid { get; set; }

		public ChangeCorrespondentPermissionsRequest(string wmid, UserPermissions permissions)
		{
			Permissions = permissions;
			Wmid = wmid;
		}

		public override Task ExecuteImpl(ICorrespondentPermissionsApi api)
		{
			var reqModel = new TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel
			{
				Permissions = (TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel.PermissionsEnum)Permissions
			};

			return api.CorrespondentPermissionsPutAsync(Wmid, reqModel);
		}
	}
}
