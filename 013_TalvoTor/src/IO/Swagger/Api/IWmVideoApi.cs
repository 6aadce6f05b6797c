using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp.Portable;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Client for video conference rooms. The accept and reject calls take the id as a string
    /// because it may be a Guid or an int depending on the target entity, so callers format it
    /// themselves. Those calls return no body: the plain form is a bare Task and the WithHttpInfo
    /// form gives ApiResponse of object. Room states are requested for a list of nullable Guids.
    /// </summary>
    public interface IWmVideoApi : IApiAccessor
    {
        /// <summary>Accepts video conference initiation</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Entity identifier (Guid or int depending on the target entity)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task WmVideoAcceptCallAsync(string id);

        /// <summary>Accepts video conference initiation</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Entity identifier (Guid or int depending on the target entity)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> WmVideoAcceptCallAsyncWithHttpInfo(string id);
        /// <summary>Create a room for conference</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of TalvoTorWebModelsWmVideoCreateRoomResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmVideoCreateRoomResult> WmVideoCreateRoomAsync(TalvoTorWebModelsWmVideoCreateRoomModel model);

        /// <summary>Create a room for conference</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmVideoCreateRoomResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmVideoCreateRoomResult>> WmVideoCreateRoomAsyncWithHttpInfo(TalvoTorWebModelsWmVideoCreateRoomModel model);
        /// <summary>Gets current for a given rooms list</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids"></param>
        /// <returns>Task of List&lt;TalvoTorWebModelsWmVideoRoomDetailsModel&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmVideoRoomDetailsModel>> WmVideoGetRoomStatesAsync(List<Guid?> ids);

        /// <summary>Gets current for a given rooms list</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids"></param>
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmVideoRoomDetailsModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>> WmVideoGetRoomStatesAsyncWithHttpInfo(List<Guid?> ids);
        /// <summary>Rejects video conference initiation</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Entity identifier (Guid or int depending on the target entity)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task WmVideoRejectCallAsync(string id);

        /// <summary>Rejects video conference initiation</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Entity identifier (Guid or int depending on the target entity)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> WmVideoRejectCallAsyncWithHttpInfo(string id);
    }
}
