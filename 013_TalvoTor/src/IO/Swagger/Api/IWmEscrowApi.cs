using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWmEscrowApi : IApiAccessor
    {
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmEscrowCancelContractAsync (int id);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmEscrowCancelContractAsyncWithHttpInfo (int id);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmEscrowCancelDealAsync (int id);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmEscrowCancelDealAsyncWithHttpInfo (int id);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmEscrowConfirmDealAsync (int id);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmEscrowConfirmDealAsyncWithHttpInfo (int id);
        /// <returns>Task of TalvoTorWebModelsEscrowContract</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsEscrowContract> WmEscrowGetContractAsync (int id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsEscrowContract)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsEscrowContract>> WmEscrowGetContractAsyncWithHttpInfo (int id);
        /// <returns>Task of TalvoTorWebModelsEscrowContract</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsEscrowContract> WmEscrowGetContractVersionAsync (int id, int version);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsEscrowContract)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsEscrowContract>> WmEscrowGetContractVersionAsyncWithHttpInfo (int id, int version);
        /// <returns>Task of List&lt;TalvoTorWebModelsEscrowContract&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsEscrowContract>> WmEscrowGetContractsAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsEscrowContract&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsEscrowContract>>> WmEscrowGetContractsAsyncWithHttpInfo ();
        /// <returns>Task of List&lt;TalvoTorWebModelsEscrowCurrency&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsEscrowCurrency>> WmEscrowGetCurrenciesAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsEscrowCurrency&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsEscrowCurrency>>> WmEscrowGetCurrenciesAsyncWithHttpInfo ();
        /// <returns>Task of TalvoTorWebModelsEscrowDeal</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsEscrowDeal> WmEscrowGetDealAsync (int id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsEscrowDeal)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsEscrowDeal>> WmEscrowGetDealAsyncWithHttpInfo (int id);
        /// <returns>Task of List&lt;TalvoTorWebModelsEscrowDeal&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsEscrowDeal>> WmEscrowGetDealsAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsEscrowDeal&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsEscrowDeal>>> WmEscrowGetDealsAsyncWithHttpInfo ();
    }
}
