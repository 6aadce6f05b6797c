using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IUsersApi : IApiAccessor
    {
        /// <returns>Task of List&lt;TalvoTorWebModelsUsersUser&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsUsersUser>> UsersGetAsync (List<string> wmids);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsUsersUser&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsUsersUser>>> UsersGetAsyncWithHttpInfo (List<string> wmids);
        /// <returns>Task of TalvoTorWebModelsUsersUser</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUsersUser> UsersGetDetailsAsync (string wmid);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUsersUser)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUsersUser>> UsersGetDetailsAsyncWithHttpInfo (string wmid);
        /// <returns>Task of TalvoTorWebModelsUsersUser</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUsersUser> UsersGetDetails_0Async (string purse);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUsersUser)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUsersUser>> UsersGetDetails_0AsyncWithHttpInfo (string purse);
    }
  
}
