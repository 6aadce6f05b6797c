using System.Threading.Tasks;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IUsersLevelsApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsStatsUserStats</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsStatsUserStats> UsersLevelsGetAsync (string wmid);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsStatsUserStats)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsStatsUserStats>> UsersLevelsGetAsyncWithHttpInfo (string wmid);
    }
  
}
