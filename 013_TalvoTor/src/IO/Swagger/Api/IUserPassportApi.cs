using System.Threading.Tasks;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IUserPassportApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsUserPassportUserPassportData</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUserPassportUserPassportData> UserPassportGetAsync (string wmid);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUserPassportUserPassportData)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUserPassportUserPassportData>> UserPassportGetAsyncWithHttpInfo (string wmid);
        /// <returns>Task of TalvoTorWebModelsUserPassportUserPassportData</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUserPassportUserPassportData> UserPassportGet_0Async (string purse);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUserPassportUserPassportData)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUserPassportUserPassportData>> UserPassportGet_0AsyncWithHttpInfo (string purse);
    }
  
}
