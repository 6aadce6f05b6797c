/*
 * Keeps a growing list of incoming invoices, paged backwards by issue date. Load refills Items
 * from the user's IncomingInvoices collection, and LoadMore appends more from it. Date holds the
 * earliest IssueDate seen so far and is the cursor passed to LoadMore, so Load must run first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using App.Core.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.IncomeInvoices
{
    public class AllListModel : Model
    {
        public SourceList<TalvoTorWebModelsInvoice> Items { get; } = new SourceList<TalvoTorWebModelsInvoice>();

        public DateTime Date { get; set; }

        public bool CanLoadMore { get; private set; }

        private readonly QuaritroUserModel _user;

        public AllListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // DateTime.MaxValue is the starting cursor, and it stays at that value when nothing is
            // loaded.
            Date = DateTime.MaxValue;

            await _user.IncomingInvoices.Load(mode).ConfigureAwait(true);
            var tInvoices = _user.IncomingInvoices.ToList();
            if(tInvoices != null)
            {
                Items.Update(tInvoices);
                if (tInvoices.Count > 0)
                    Date = tInvoices.Min(x => x.IssueDate);
                CanLoadMore = tInvoices.Count > 0;
            }
        }

        public async Task LoadMore()
        {
            var tLoaded = await _user.IncomingInvoices.LoadMore(Date).ConfigureAwait(true);
            if (tLoaded.Count > 0)
            {
                Items.AddRange(tLoaded);
                Date = tLoaded.Min(x => x.IssueDate);
            }
            // A reply with no invoices ends paging and leaves Items and Date unchanged.
            CanLoadMore = tLoaded.Count > 0;
        }
    }
}
