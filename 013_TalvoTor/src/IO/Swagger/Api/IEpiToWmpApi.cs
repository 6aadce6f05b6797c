using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEpiToWmpApi : IApiAccessor
    {
        /// <summary>
        /// Completes with no result body. Callers that need more than completion should use the
        /// WithHttpInfo variant, which returns the ApiResponse wrapper.
        /// </summary>
        Task EpiToWmpTopupAsync(TalvoTorWebModelsEpiToWmpEpiToWmpModel model);

        Task<ApiResponse<object>> EpiToWmpTopupAsyncWithHttpInfo(TalvoTorWebModelsEpiToWmpEpiToWmpModel model);

    }
}
