/*
 * Client contract for credit returns. Initiate takes a return-credit model and returns an initiate
 * transaction result. Get and complete are keyed by a Guid operationId and return a credit return
 * details model and a create result. History is keyed by a long id instead and returns a list of
 * transactions. Every call has a WithHttpInfo twin.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICreditApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCreateResult> CreditCompleteAsync(Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> CreditCompleteAsyncWithHttpInfo(Guid operationId);
        Task<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel> CreditGetAsync(Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel>> CreditGetAsyncWithHttpInfo(Guid operationId);
        Task<List<TalvoTorWebModelsTransactionsTransaction>> CreditGetHistoryAsync(long id);
        Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> CreditGetHistoryAsyncWithHttpInfo(long id);
        Task<TalvoTorWebModelsInitiateTransactionResult> CreditInitiateAsync(TalvoTorWebModelsReturnCreditInitiateReturnCreditModel model);
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> CreditInitiateAsyncWithHttpInfo(TalvoTorWebModelsReturnCreditInitiateReturnCreditModel model);
    }
}
