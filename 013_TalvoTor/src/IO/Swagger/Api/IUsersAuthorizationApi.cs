using System.Threading.Tasks;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IUsersAuthorizationApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations> UsersAuthorizationGetAsync (string wmid);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations>> UsersAuthorizationGetAsyncWithHttpInfo (string wmid);
    }
  
}
