/*
 * Client contract for co-app pairing: read auth details from a uri string, and complete the
 * pairing by a Guid operation id. Each call also comes in a WithHttpInfo form.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICoAppApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCoAppCoAppPairingResult> CoAppCompleteAsync(Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsCoAppCoAppPairingResult>> CoAppCompleteAsyncWithHttpInfo(Guid operationId);
        Task<TalvoTorWebModelsCoAppCoAppAuthDetailsModel> CoAppGetAsync(string uri);
        Task<ApiResponse<TalvoTorWebModelsCoAppCoAppAuthDetailsModel>> CoAppGetAsyncWithHttpInfo(string uri);
    }
}
