/*
 * Client contract for one correspondent's permissions, with both calls keyed by a wmid string. Get
 * returns the permissions model. Put stores a save model and returns no body, so its WithHttpInfo
 * form gives ApiResponse<object>.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICorrespondentPermissionsApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions> CorrespondentPermissionsGetAsync(string wmid);
        Task<ApiResponse<TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions>> CorrespondentPermissionsGetAsyncWithHttpInfo(string wmid);
        Task CorrespondentPermissionsPutAsync(string wmid, TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel model);
        Task<ApiResponse<object>> CorrespondentPermissionsPutAsyncWithHttpInfo(string wmid, TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel model);
    }
}
