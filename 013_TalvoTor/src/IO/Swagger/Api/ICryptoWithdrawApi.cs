/*
 * Client contract for crypto withdrawal, in which every call takes a purse string as its first
 * argument. It can list the stored withdraw addresses, get withdraw options from a model, and
 * initiate a withdrawal. Each call comes as a plain Task and as a WithHttpInfo form that returns
 * an ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICryptoWithdrawApi : IApiAccessor
    {
        Task<List<TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel>> CryptoWithdrawGetStoredWithdrawAddressesAsync(string purse);
        Task<ApiResponse<List<TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel>>> CryptoWithdrawGetStoredWithdrawAddressesAsyncWithHttpInfo(string purse);
        Task<TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel> CryptoWithdrawGetWithdrawOptionsAsync(string purse, TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel model);
        Task<ApiResponse<TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel>> CryptoWithdrawGetWithdrawOptionsAsyncWithHttpInfo(string purse, TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel model);
        /// <summary>
        /// Only initiate also takes an address string, alongside the purse and the withdraw model.
        /// </summary>
        Task<TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult> CryptoWithdrawInitiateWithdrawAsync(string purse, string address, TalvoTorWebModelsCryptoWithdrawWithdrawModel model);
        Task<ApiResponse<TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult>> CryptoWithdrawInitiateWithdrawAsyncWithHttpInfo(string purse, string address, TalvoTorWebModelsCryptoWithdrawWithdrawModel model);
    }
}
