using System;
using System.Threading.Tasks;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWmCheckInApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmCheckInAcceptAsync (int id, TalvoTorWebModelsWmCheckInAcceptRequestModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmCheckInAcceptAsyncWithHttpInfo (int id, TalvoTorWebModelsWmCheckInAcceptRequestModel model);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmCheckInAddCheckPointsAsync (TalvoTorWebModelsWmCheckInAddCheckPointsModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmCheckInAddCheckPointsAsyncWithHttpInfo (TalvoTorWebModelsWmCheckInAddCheckPointsModel model);
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmCheckInCreateAsync (TalvoTorWebModelsWmCheckInLocationRequestModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmCheckInCreateAsyncWithHttpInfo (TalvoTorWebModelsWmCheckInLocationRequestModel model);
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmCheckInRejectAsync (int id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmCheckInRejectAsyncWithHttpInfo (int id);
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmCheckInSendLocationAsync (TalvoTorWebModelsWmCheckInSendLocationModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmCheckInSendLocationAsyncWithHttpInfo (TalvoTorWebModelsWmCheckInSendLocationModel model);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmCheckInSetClientSettingsAsync (TalvoTorWebModelsWmCheckInSetClientSettingsModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmCheckInSetClientSettingsAsyncWithHttpInfo (TalvoTorWebModelsWmCheckInSetClientSettingsModel model);
    }
  
}
