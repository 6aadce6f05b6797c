/*
 * Declares an asynchronous contract for reading a passport model, listing countries, requesting a
 * formal passport and uploading a document. Each operation has a WithHttpInfo twin returning an
 * ApiResponse.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPassportApi : IApiAccessor {
        Task<TalvoTorWebModelsPassportPassportModel> PassportGetAsync ();
        Task<ApiResponse<TalvoTorWebModelsPassportPassportModel>> PassportGetAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsTelepayCountry>> PassportGetCountriesAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsTelepayCountry>>> PassportGetCountriesAsyncWithHttpInfo ();
        /// <summary>
        /// The request and upload operations send a model and return no body, so their HttpInfo
        /// twins are typed ApiResponse&lt;object&gt;.
        /// </summary>
        Task PassportRequestFormalPassportAsync (TalvoTorWebModelsPassportRequestFormalPassportModel model);
        Task<ApiResponse<object>> PassportRequestFormalPassportAsyncWithHttpInfo (TalvoTorWebModelsPassportRequestFormalPassportModel model);
        Task PassportUploadDocumentAsync (TalvoTorWebModelsPassportUploadDocumentModel model);
        Task<ApiResponse<object>> PassportUploadDocumentAsyncWithHttpInfo (TalvoTorWebModelsPassportUploadDocumentModel model);
    }
}
