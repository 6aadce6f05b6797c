/*
 * Client contract with one call that returns the list of comissions, either plain or wrapped in
 * ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IComissionsApi : IApiAccessor
    {
        Task<List<TalvoTorWebModelsComissionsComission>> ComissionsGetAsync();
        Task<ApiResponse<List<TalvoTorWebModelsComissionsComission>>> ComissionsGetAsyncWithHttpInfo();
    }
}
