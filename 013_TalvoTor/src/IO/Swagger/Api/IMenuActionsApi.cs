/*
 * Declares asynchronous calls that fetch menu action models. All four return the same
 * PurseActionsMenuActionsModel type and have WithHttpInfo forms that return it inside an
 * ApiResponse.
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
    public interface IMenuActionsApi : IApiAccessor
    {
        Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsGetMenuActionsAsync(string key);

        Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsGetMenuActionsAsyncWithHttpInfo(string key);
        /// <summary>
        /// PurseSend and PurseTopup share a signature: a purse string and an optional nullable
        /// systemId that defaults to null.
        /// </summary>
        Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsPurseSendAsync(string purse, int? systemId = null);

        Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsPurseSendAsyncWithHttpInfo(string purse, int? systemId = null);
        Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsPurseTopupAsync(string purse, int? systemId = null);

        Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsPurseTopupAsyncWithHttpInfo(string purse, int? systemId = null);
        /// <summary>
        /// version is nullable and defaults to null, so the call may be made with no arguments.
        /// </summary>
        Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsTransactionsAsync(int? version = null);

        Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsTransactionsAsyncWithHttpInfo(int? version = null);

    }
}
