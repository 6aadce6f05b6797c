using System;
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
    public interface IUserDevicesApi : IApiAccessor
    {
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task UserDevicesDeleteAsync (long id);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> UserDevicesDeleteAsyncWithHttpInfo (long id);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task UserDevicesDelete_0Async (int appid, string deviceid);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> UserDevicesDelete_0AsyncWithHttpInfo (int appid, string deviceid);
        /// <returns>Task of List&lt;TalvoTorWebModelsUserDevicesDeviceInfo&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsUserDevicesDeviceInfo>> UserDevicesGetAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsUserDevicesDeviceInfo&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsUserDevicesDeviceInfo>>> UserDevicesGetAsyncWithHttpInfo ();
        /// <returns>Task of TalvoTorWebModelsUserDevicesQrTokenModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUserDevicesQrTokenModel> UserDevicesGetQrTokenAsync ();
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUserDevicesQrTokenModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUserDevicesQrTokenModel>> UserDevicesGetQrTokenAsyncWithHttpInfo ();
        /// <returns>Task of TalvoTorWebModelsUserDevicesQrTokenStateModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsUserDevicesQrTokenStateModel> UserDevicesGetQrTokenStateAsync (Guid id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsUserDevicesQrTokenStateModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsUserDevicesQrTokenStateModel>> UserDevicesGetQrTokenStateAsyncWithHttpInfo (Guid id);
    }
  
}
