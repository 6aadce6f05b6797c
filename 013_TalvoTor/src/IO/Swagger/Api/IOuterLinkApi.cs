/*
 * Declares an asynchronous contract that looks up link models either by a url string or by a Guid
 * rid, plus rid details, each with a WithHttpInfo twin returning an ApiResponse.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IOuterLinkApi : IApiAccessor {
        Task<TalvoTorWebModelsOuterLinkOuterLinkModel> OuterLinkGetAsync (string url);
        Task<ApiResponse<TalvoTorWebModelsOuterLinkOuterLinkModel>> OuterLinkGetAsyncWithHttpInfo (string url);
        /// <summary>
        /// These two rid lookups take a Guid, so a malformed identifier cannot reach the call; it
        /// fails when the Guid is parsed.
        /// </summary>
        Task<TalvoTorWebModelsOuterLinkRidDetailsModel> OuterLinkGetRidDetailsAsync (Guid rid);
        Task<ApiResponse<TalvoTorWebModelsOuterLinkRidDetailsModel>> OuterLinkGetRidDetailsAsyncWithHttpInfo (Guid rid);
        Task<TalvoTorWebModelsOuterLinkOuterLinkModel> OuterLinkGetUrlByRidAsync (Guid rid);
        Task<ApiResponse<TalvoTorWebModelsOuterLinkOuterLinkModel>> OuterLinkGetUrlByRidAsyncWithHttpInfo (Guid rid);
    }
}
