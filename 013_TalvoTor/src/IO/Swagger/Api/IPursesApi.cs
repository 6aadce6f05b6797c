/*
 * Declares the asynchronous client contract for purses and pseudo purses. Regular purses are
 * addressed by an int id for fetch, update and delete. Pseudo purses are created and confirmed
 * through models and deleted by name plus systemId. Every operation has a WithHttpInfo twin with
 * the same parameters, returning an ApiResponse of the same type, or of object for bare Tasks. The
 * interface extends IApiAccessor.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPursesApi : IApiAccessor {
        /// <summary>
        /// Confirm and create both resolve to the same pseudo-purse result type, though each takes
        /// its own model.
        /// </summary>
        Task<TalvoTorWebModelsPseudoPurseCreateResult> PursesConfirmPseudoPurseAsync (TalvoTorWebModelsPursesConfirmModel model);
        Task<ApiResponse<TalvoTorWebModelsPseudoPurseCreateResult>> PursesConfirmPseudoPurseAsyncWithHttpInfo (TalvoTorWebModelsPursesConfirmModel model);
        Task<TalvoTorWebModelsPseudoPurseCreateResult> PursesCreatePseudoPurseAsync (TalvoTorWebModelsPursesCreatePseudoPurseModel model);
        Task<ApiResponse<TalvoTorWebModelsPseudoPurseCreateResult>> PursesCreatePseudoPurseAsyncWithHttpInfo (TalvoTorWebModelsPursesCreatePseudoPurseModel model);
        Task PursesDeleteAsync (int id);
        Task<ApiResponse<object>> PursesDeleteAsyncWithHttpInfo (int id);
        /// <summary>
        /// Pseudo purses are deleted by name and systemId rather than by a numeric id.
        /// </summary>
        Task PursesDeletePseudoPurseAsync (string name, int systemId);
        Task<ApiResponse<object>> PursesDeletePseudoPurseAsyncWithHttpInfo (string name, int systemId);
        Task<List<TalvoTorWebModelsPursesPurse>> PursesGetAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsPursesPurse>>> PursesGetAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsPursesPseudoPurseSystem>> PursesGetPseudoPurseSystemsAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsPursesPseudoPurseSystem>>> PursesGetPseudoPurseSystemsAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsPursesPseudoPurse>> PursesGetPseudoPursesAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsPursesPseudoPurse>>> PursesGetPseudoPursesAsyncWithHttpInfo ();
        /// <summary>
        /// The single-purse fetch carries the _0 suffix because PursesGetAsync already names the
        /// parameterless list call.
        /// </summary>
        Task<TalvoTorWebModelsPursesPurse> PursesGet_0Async (int id);
        Task<ApiResponse<TalvoTorWebModelsPursesPurse>> PursesGet_0AsyncWithHttpInfo (int id);
        Task<TalvoTorWebModelsCreateResult> PursesPostAsync (TalvoTorWebModelsPursesCreateModel model);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> PursesPostAsyncWithHttpInfo (TalvoTorWebModelsPursesCreateModel model);
        /// <summary>
        /// Update sends the save model for the given int id and returns no body.
        /// </summary>
        Task PursesPutAsync (int id, TalvoTorWebModelsPursesSaveModel model);
        Task<ApiResponse<object>> PursesPutAsyncWithHttpInfo (int id, TalvoTorWebModelsPursesSaveModel model);
    }
}
