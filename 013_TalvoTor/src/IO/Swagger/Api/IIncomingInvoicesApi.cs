/*
 * Declares asynchronous calls over incoming invoices: single lookups by long id, date-range lists
 * with paging and sorting, lists of new invoices for a wmid, and deletes. Several calls take an
 * int systemId beside the id, and the Pp-prefixed calls take it as a required first parameter.
 * Every call pairs with a WithHttpInfo form that wraps the result in an ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IIncomingInvoicesApi : IApiAccessor
    {
        /// <summary>
        /// Requires systemId. IncomingInvoicesDelete_0Async below lets it be omitted, in which case
        /// null is passed.
        /// </summary>
        Task IncomingInvoicesDeleteAsync(long id, int systemId);

        Task<ApiResponse<object>> IncomingInvoicesDeleteAsyncWithHttpInfo(long id, int systemId);
        Task IncomingInvoicesDelete_0Async(long id, int? systemId = null);

        Task<ApiResponse<object>> IncomingInvoicesDelete_0AsyncWithHttpInfo(long id, int? systemId = null);
        Task<TalvoTorWebModelsInvoice> IncomingInvoicesGetAsync(long id);

        Task<ApiResponse<TalvoTorWebModelsInvoice>> IncomingInvoicesGetAsyncWithHttpInfo(long id);
        Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesGetNewAsync(string wmid, TalvoTorWebModelsChatChatStatesModel model);

        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesGetNewAsyncWithHttpInfo(string wmid, TalvoTorWebModelsChatChatStatesModel model);
        /// <summary>
        /// Here filterType and filterValue default to null and may be left out.
        /// IncomingInvoicesList_0Async requires both and takes filterType as a plain int. In both,
        /// from and to are strings rather than DateTime values.
        /// </summary>
        Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesListAsync(string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);

        Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesListAsyncWithHttpInfo(string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        /// <summary>
        /// Unlike the paged lists, this takes a DateTime and an int count and returns a flat List.
        /// wmid defaults to null.
        /// </summary>
        Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesListAllAsync(DateTime date, int count, string wmid = null);

        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesListAllAsyncWithHttpInfo(DateTime date, int count, string wmid = null);
        Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesList_0Async(string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);

        Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesList_0AsyncWithHttpInfo(string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        /// <summary>
        /// Takes a wmid and a DateTime. IncomingInvoicesGetNewAsync takes the wmid with a
        /// chat-states model instead; both return a List of invoices.
        /// </summary>
        Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesNewAsync(string wmid, DateTime date);

        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesNewAsyncWithHttpInfo(string wmid, DateTime date);
        Task<TalvoTorWebModelsInvoice> IncomingInvoicesPpGetAsync(int systemId, long id);

        Task<ApiResponse<TalvoTorWebModelsInvoice>> IncomingInvoicesPpGetAsyncWithHttpInfo(int systemId, long id);
        Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesPpListAsync(int systemId, string from, string to);

        Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesPpListAsyncWithHttpInfo(int systemId, string from, string to);
    }
}
