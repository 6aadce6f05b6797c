/*
 * Client contract for authorization requests: create one from a model and get back a
 * TalvoTorWebModelsCreateResult, or accept or reject one by its int id. Accept and reject return
 * no body, so their WithHttpInfo forms give ApiResponse<object>.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IAuthRequestsApi : IApiAccessor
    {
        Task AuthRequestsAcceptAsync(int id);
        Task<ApiResponse<object>> AuthRequestsAcceptAsyncWithHttpInfo(int id);
        Task<TalvoTorWebModelsCreateResult> AuthRequestsCreateAsync(TalvoTorWebModelsAuthRequestsAuthorizationRequestModel model);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> AuthRequestsCreateAsyncWithHttpInfo(TalvoTorWebModelsAuthRequestsAuthorizationRequestModel model);
        Task AuthRequestsRejectAsync(int id);
        Task<ApiResponse<object>> AuthRequestsRejectAsyncWithHttpInfo(int id);
    }
}
