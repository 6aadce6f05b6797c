/*
 * Declares the asynchronous contract for WmFiles: creating, editing, deleting, listing and reading
 * folders and files, marking items read, sending files, listing contacts and getting a session id.
 * Folders and files are both identified by string ids. Each operation has a plain method and a
 * WithHttpInfo twin returning the ApiResponse wrapper.
 */
using IO.Swagger.Client;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IO.Swagger.Api
{
    public interface IWmFilesApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// The new folder goes under parentid, and the result uses the same FolderItemModel type
        /// that the edit calls return.
        /// </summary>
        Task<TalvoTorWebModelsWmFilesFolderItemModel> WmFilesCreateFolderAsync (string parentid, TalvoTorWebModelsWmFilesCreateFolderModel model);

        Task<ApiResponse<TalvoTorWebModelsWmFilesFolderItemModel>> WmFilesCreateFolderAsyncWithHttpInfo (string parentid, TalvoTorWebModelsWmFilesCreateFolderModel model);
        Task WmFilesDeleteFileAsync (string id);

        Task<ApiResponse<object>> WmFilesDeleteFileAsyncWithHttpInfo (string id);
        Task WmFilesDeleteFolderAsync (string id);

        Task<ApiResponse<object>> WmFilesDeleteFolderAsyncWithHttpInfo (string id);
        /// <summary>
        /// File edits reuse the folder edit model type, so both edit calls take and return
        /// identical types.
        /// </summary>
        Task<TalvoTorWebModelsWmFilesFolderItemModel> WmFilesEditFileAsync (string id, TalvoTorWebModelsWmFilesEditFolderModel model);

        Task<ApiResponse<TalvoTorWebModelsWmFilesFolderItemModel>> WmFilesEditFileAsyncWithHttpInfo (string id, TalvoTorWebModelsWmFilesEditFolderModel model);
        Task<TalvoTorWebModelsWmFilesFolderItemModel> WmFilesEditFolderAsync (string id, TalvoTorWebModelsWmFilesEditFolderModel model);

        Task<ApiResponse<TalvoTorWebModelsWmFilesFolderItemModel>> WmFilesEditFolderAsyncWithHttpInfo (string id, TalvoTorWebModelsWmFilesEditFolderModel model);
        /// <summary>
        /// page is required and searchQuery is optional, defaulting to null.
        /// </summary>
        Task<List<TalvoTorWebModelsWmFilesContactModel>> WmFilesGetContactsAsync (int page, string searchQuery = null);

        Task<ApiResponse<List<TalvoTorWebModelsWmFilesContactModel>>> WmFilesGetContactsAsyncWithHttpInfo (int page, string searchQuery = null);
        /// <summary>
        /// markread is bool?, so it has three states: true, false and unset (null, the default).
        /// </summary>
        Task<TalvoTorWebModelsWmFilesFolderContentModel> WmFilesGetFileAsync (string id, int? src = null, bool? markread = null);

        Task<ApiResponse<TalvoTorWebModelsWmFilesFolderContentModel>> WmFilesGetFileAsyncWithHttpInfo (string id, int? src = null, bool? markread = null);
        /// <summary>
        /// C# requires optional parameters to follow required ones, so the required id comes after
        /// page and pageSize, ahead of the five nullable filters.
        /// </summary>
        Task<TalvoTorWebModelsWmFilesFolderModel> WmFilesGetFolderAsync (int page, int pageSize, string id, string searchQuery = null, int? status = null, int? types = null, int? dir = null, int? order = null);

        Task<ApiResponse<TalvoTorWebModelsWmFilesFolderModel>> WmFilesGetFolderAsyncWithHttpInfo (int page, int pageSize, string id, string searchQuery = null, int? status = null, int? types = null, int? dir = null, int? order = null);
        /// <summary>
        /// The session id comes back as a plain string, and its twin wraps it as
        /// ApiResponse&lt;string&gt;.
        /// </summary>
        Task<string> WmFilesGetSessionIdAsync ();

        Task<ApiResponse<string>> WmFilesGetSessionIdAsyncWithHttpInfo ();
        Task WmFilesMarkReadAsync (List<string> ids);

        Task<ApiResponse<object>> WmFilesMarkReadAsyncWithHttpInfo (List<string> ids);
        /// <summary>
        /// Sending a single file returns a MessageCreateResult, while WmFilesSendFilesAsync returns
        /// nothing beyond completion.
        /// </summary>
        Task<TalvoTorWebModelsMessageCreateResult> WmFilesSendFileAsync (string id, string wmid);

        Task<ApiResponse<TalvoTorWebModelsMessageCreateResult>> WmFilesSendFileAsyncWithHttpInfo (string id, string wmid);
        Task WmFilesSendFilesAsync (string wmid, TalvoTorWebModelsWmFilesSendFilesModel model);

        Task<ApiResponse<object>> WmFilesSendFilesAsyncWithHttpInfo (string wmid, TalvoTorWebModelsWmFilesSendFilesModel model);
        #endregion Asynchronous Operations
    }
  
}
