/*
 * Declares the asynchronous client contract for outgoing invoices: creation, single fetch, list
 * pages, flat lists filtered by date, and a separate Pp family addressed by system and purse. Each
 * operation has a WithHttpInfo twin with the same parameters, returning an ApiResponse of the same
 * result type. Several operations appear in pairs that differ only in whether systemId or the
 * filter arguments are optional. The interface extends IApiAccessor.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IOutgoingInvoicesApi : IApiAccessor {
        /// <summary>
        /// Here systemId is nullable and defaults to null, so callers may omit it.
        /// </summary>
        Task<TalvoTorWebModelsCreateResult> OutgoingInvoicesCreateAsync (TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model, int? systemId = null);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> OutgoingInvoicesCreateAsyncWithHttpInfo (TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model, int? systemId = null);
        /// <summary>
        /// In this variant systemId is a required non-nullable int, so a caller that has no system
        /// id cannot use it.
        /// </summary>
        Task<TalvoTorWebModelsCreateResult> OutgoingInvoicesCreate_0Async (TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model, int systemId);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> OutgoingInvoicesCreate_0AsyncWithHttpInfo (TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model, int systemId);
        Task<TalvoTorWebModelsInvoice> OutgoingInvoicesGetAsync (long id);
        Task<ApiResponse<TalvoTorWebModelsInvoice>> OutgoingInvoicesGetAsyncWithHttpInfo (long id);
        /// <summary>
        /// Takes a wmid together with a model argument and resolves to a list of invoices.
        /// </summary>
        Task<List<TalvoTorWebModelsInvoice>> OutgoingInvoicesGetNewAsync (string wmid, TalvoTorWebModelsChatChatStatesModel model);
        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> OutgoingInvoicesGetNewAsyncWithHttpInfo (string wmid, TalvoTorWebModelsChatChatStatesModel model);
        /// <summary>
        /// The filter arguments are optional here. The _0 variant below requires them, with a
        /// non-nullable filterType.
        /// </summary>
        Task<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage> OutgoingInvoicesListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        Task<ApiResponse<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage>> OutgoingInvoicesListAsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        /// <summary>
        /// Only wmid is optional. Date and count must always be given.
        /// </summary>
        Task<List<TalvoTorWebModelsInvoice>> OutgoingInvoicesListAllAsync (DateTime date, int count, string wmid = null);
        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> OutgoingInvoicesListAllAsyncWithHttpInfo (DateTime date, int count, string wmid = null);
        Task<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage> OutgoingInvoicesList_0Async (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        Task<ApiResponse<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage>> OutgoingInvoicesList_0AsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        /// <summary>
        /// Unlike ListAll, this takes wmid as a required first argument and has no count.
        /// </summary>
        Task<List<TalvoTorWebModelsInvoice>> OutgoingInvoicesNewAsync (string wmid, DateTime date);
        Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> OutgoingInvoicesNewAsyncWithHttpInfo (string wmid, DateTime date);
        /// <summary>
        /// The Pp fetch needs all three keys: systemId, purse and the long id.
        /// </summary>
        Task<TalvoTorWebModelsInvoice> OutgoingInvoicesPpGetAsync (int systemId, string purse, long id);
        Task<ApiResponse<TalvoTorWebModelsInvoice>> OutgoingInvoicesPpGetAsyncWithHttpInfo (int systemId, string purse, long id);
        /// <summary>
        /// Pp listing takes only a from/to string pair with no page, size or sorting arguments,
        /// unlike the other list methods.
        /// </summary>
        Task<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage> OutgoingInvoicesPpListAsync (int systemId, string purse, string from, string to);
        Task<ApiResponse<TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage>> OutgoingInvoicesPpListAsyncWithHttpInfo (int systemId, string purse, string from, string to);
    }
}
