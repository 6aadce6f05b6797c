using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISettingsApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSettingsSettingsModel</returns>
        Task<TalvoTorWebModelsSettingsSettingsModel> SettingsGetAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSettingsSettingsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsSettingsSettingsModel>> SettingsGetAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSettingsCreditSettingsModel</returns>
        Task<TalvoTorWebModelsSettingsCreditSettingsModel> SettingsGetCreditSettingsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSettingsCreditSettingsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsSettingsCreditSettingsModel>> SettingsGetCreditSettingsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task SettingsSaveAsync (TalvoTorWebModelsSettingsSaveSettingsModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> SettingsSaveAsyncWithHttpInfo (TalvoTorWebModelsSettingsSaveSettingsModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task SettingsSaveCreditSettingsAsync (TalvoTorWebModelsSettingsCreditSettingsModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> SettingsSaveCreditSettingsAsyncWithHttpInfo (TalvoTorWebModelsSettingsCreditSettingsModel model);
        #endregion Asynchronous Operations
    }
}
