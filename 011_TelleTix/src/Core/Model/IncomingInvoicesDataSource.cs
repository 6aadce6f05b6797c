/*
 * Caches the first page of the user's incoming invoices and offers uncached paging, single-invoice
 * lookup and rejection. The cached page and `LoadMore` send the same request with a page size of
 * 50.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.IncomingInvoices;

namespace TelleTix.Core.Model
{
    public class IncomingInvoicesDataSource : CacheableListDataSource<TalvoTorWebModelsInvoice>
    {
        private const int PageSize = 50;

        /// <summary>
        /// The cached first page passes `DateTime.MaxValue` as the date and uses
        /// `PerRequestValidity`.
        /// </summary>
        public IncomingInvoicesDataSource(IAsyncCache cache, QuaritroUserModel user) : base(cache, user,
            (a, m) => a.Execute(new GetInvoicesBeforeRequest(DateTime.MaxValue, PageSize)),
            LoadableData.PerRequestValidity, false) { }

        public override void InvalidateCache() {
            UpdateTimes.SetTime(11);
            base.InvalidateCache();
        }

        /// <summary>
        /// The page is returned to the caller only; it is neither merged into the cached list nor
        /// stored.
        /// </summary>
        public async Task<List<TalvoTorWebModelsInvoice>> LoadMore(DateTime date) {
            return await User.Execute(new GetInvoicesBeforeRequest(date, PageSize)).ConfigureAwait(false);
        }

        /// <summary>
        /// A `systemId` above 0 selects the system-specific request, so `Get(7, 3)` uses
        /// `GetPpIncomingInvoiceRequest`, while 0 or a negative value falls back to the plain
        /// request.
        /// </summary>
        public Task<TalvoTorWebModelsInvoice> Get(long id, int systemId = 0) {
            return systemId > 0
                ? User.Execute(new GetPpIncomingInvoiceRequest(id, systemId))
                : User.Execute(new GetIncomingInvoiceRequest(id));
        }

        /// <summary>
        /// `systemId` is sent on the request even when it is 0, and the list cache is dropped only
        /// after the reject succeeds.
        /// </summary>
        public async Task Reject(long id, int systemId = 0) {
            await User.Execute(new RejectInvoiceRequest(id) {SystemId = systemId}).ConfigureAwait(false);
            InvalidateCache();
        }
    }
}
