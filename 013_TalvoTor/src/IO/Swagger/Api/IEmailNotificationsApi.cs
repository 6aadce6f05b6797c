/*
 * Declares asynchronous calls that read and write email notification settings. The get call
 * returns the same model type the set call takes, so a caller can fetch it, edit it and send it
 * back; each call also has a WithHttpInfo form returning an ApiResponse.
 */
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEmailNotificationsApi : IApiAccessor
    {
        Task<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel> EmailNotificationsGetAsync();

        Task<ApiResponse<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel>> EmailNotificationsGetAsyncWithHttpInfo();
        Task EmailNotificationsSetAsync(TalvoTorWebModelsEmailNotificationsEmailNotificationsModel model);

        Task<ApiResponse<object>> EmailNotificationsSetAsyncWithHttpInfo(TalvoTorWebModelsEmailNotificationsEmailNotificationsModel model);

    }
}
