/*
 * Declares an asynchronous contract that creates or reads a top-up address for a purse string,
 * each with a WithHttpInfo twin returning an ApiResponse.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPurseTopupAddressApi : IApiAccessor {
        /// <summary>
        /// Create and Get share the same signature and result type and differ only in name.
        /// </summary>
        Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> PurseTopupAddressCreateAsync (string purse);
        Task<ApiResponse<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress>> PurseTopupAddressCreateAsyncWithHttpInfo (string purse);
        Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> PurseTopupAddressGetAsync (string purse);
        Task<ApiResponse<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress>> PurseTopupAddressGetAsyncWithHttpInfo (string purse);
    }
}
