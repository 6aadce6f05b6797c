/*
 * Client contract with one call that reads the available features model, in a plain form and a
 * WithHttpInfo form.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IAvailableFeaturesApi : IApiAccessor
    {
        Task<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel> AvailableFeaturesGetAsync();
        Task<ApiResponse<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel>> AvailableFeaturesGetAsyncWithHttpInfo();
    }
}
