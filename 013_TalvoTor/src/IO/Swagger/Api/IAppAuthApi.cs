/*
 * Client contract for app authorization: read the details by id and complete it by id. Each call
 * comes in a body-only form and a WithHttpInfo form that returns an ApiResponse, and url is
 * optional with a default of null.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IAppAuthApi : IApiAccessor
    {
        Task AppAuthCompleteAsync(string id, string url = null);
        Task<ApiResponse<object>> AppAuthCompleteAsyncWithHttpInfo(string id, string url = null);
        Task<TalvoTorWebModelsAppAuthAppAuthDetailsModel> AppAuthGetAsync(string id, string url = null);
        Task<ApiResponse<TalvoTorWebModelsAppAuthAppAuthDetailsModel>> AppAuthGetAsyncWithHttpInfo(string id, string url = null);
    }
}
