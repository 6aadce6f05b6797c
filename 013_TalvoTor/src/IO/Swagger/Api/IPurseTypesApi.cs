/*
 * Declares an asynchronous, parameterless contract for reading one purse type, all purse types,
 * and a list of default purse types, each with a WithHttpInfo twin returning an ApiResponse.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPurseTypesApi : IApiAccessor {
        /// <summary>
        /// Returns a single item of the purse-type model. GetDefaultTypes below returns a list of a
        /// different default-type model.
        /// </summary>
        Task<TalvoTorWebModelsPurseTypesPurseType> PurseTypesDefaultAsync ();
        Task<ApiResponse<TalvoTorWebModelsPurseTypesPurseType>> PurseTypesDefaultAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsPurseTypesPurseType>> PurseTypesGetAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsPurseTypesPurseType>>> PurseTypesGetAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsPurseTypesDefaultPurseType>> PurseTypesGetDefaultTypesAsync ();
        Task<ApiResponse<List<TalvoTorWebModelsPurseTypesDefaultPurseType>>> PurseTypesGetDefaultTypesAsyncWithHttpInfo ();
    }
}
