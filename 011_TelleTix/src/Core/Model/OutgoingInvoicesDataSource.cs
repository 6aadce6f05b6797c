/*
 * Keeps the first page of the user's outgoing invoices in the cache, 50 per page, and adds paging,
 * single-invoice lookup and invoice creation. The cached load and LoadMore send the same request
 * with a date bound: the first uses DateTime.MaxValue, and LoadMore takes a caller-supplied date.
 * Pages from LoadMore are returned to the caller and not stored in the cache.
 */
using System;
using System.Threading.Tasks;
using App.Core.Model;
using TelleTix.Core.Caching;
using Api.Core;
using System.Collections.Generic;
using IO.Swagger.Model;
using Api.Core.Requests;
using TalvoTor.Api.Requests.OutgoingInvoices;
using Api.Portable.Core;

namespace TelleTix.Core.Model
{
    public class OutgoingInvoicesDataSource : CacheableListDataSource<TalvoTorWebModelsInvoice>
    {
        private const int PageSize = 50;

        public OutgoingInvoicesDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(
            cache,
            user,
            (u, m) => u.Execute(
                new GetInvoicesBeforeRequest(DateTime.MaxValue, PageSize),
                false),
            LoadableData.PerRequestValidity)
        {
        }

        /// <summary>
        /// Stamps the OutgoingInvoices update time before the base cache is cleared.
        /// </summary>
        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.OutgoingInvoices);
            base.InvalidateCache();
        }


        public async Task<List<TalvoTorWebModelsInvoice>> LoadMore(DateTime date)
        {
            return await User.Execute(
                new GetInvoicesBeforeRequest(date, PageSize),
                false).ConfigureAwait(false);
        }

        /// <summary>
        /// A systemId of zero or less uses the plain request and ignores purse. A positive systemId
        /// uses the Pp request with systemId and purse. For example, Get(7) sends
        /// GetOutgoingInvoiceRequest(7).
        /// </summary>
        public Task<TalvoTorWebModelsInvoice> Get(long id, int systemId = 0, string purse = null)
        {
            return systemId <= 0 ?
                User.Execute(new GetOutgoingInvoiceRequest(id), false) :
                User.Execute(new GetPpOutgoingInvoiceRequest(id, systemId, purse), false);
        }

        public async Task<long> CreateInvoice(
            int system, TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model)
        {
            var id = await User.Execute(
                new CreateInvoiceRequest(system, model),
                false).ConfigureAwait(false);
            // Stamps the Invoices time too; the InvalidateCache call that follows stamps
            // OutgoingInvoices.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Invoices);
            InvalidateCache();
            return id;
        }
    }
}
