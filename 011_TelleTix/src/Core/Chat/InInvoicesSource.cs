/*
 * Chat-history source for incoming invoices with one correspondent. It keys invoices by Id and
 * wraps each one as an incoming ChatHistoryItem. It treats a changed State on the same Id as a
 * changed item. After each batch is added, it moves LastIncomeItemDate forward to the newest
 * CreateDate.
 */
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
    public class InInvoicesSource : ChatHistorySource<TalvoTorWebModelsInvoice>
    {
        protected override void OnItemsAdded(List<ChatHistoryItem> items)
        {
            base.OnItemsAdded(items);
            // Every invoice here is incoming, so no income filter is needed. The date only ever
            // moves forward.
            var last = items.Select(x => x.CreateDate).Max();
            if (LastIncomeItemDate == null || last > LastIncomeItemDate.Value)
            {
                LastIncomeItemDate = last;
            }
        }

        public InInvoicesSource(QuaritroUserModel user, string wmid, IChatHistoryCache<TalvoTorWebModelsInvoice> cache)
            : base(user, wmid, cache, ChatHistoryTypes.IncomingInvoice)
        {
        }

        protected override long GetKey(TalvoTorWebModelsInvoice item)
        {
            return item.Id;
        }

        protected override bool ItemEquals(ChatHistoryItem a, ChatHistoryItem b)
        {
            return a.IncomingInvoice.Id == b.IncomingInvoice.Id && a.IncomingInvoice.State == b.IncomingInvoice.State;
        }

        protected override TalvoTorWebModelsInvoice GetItem(ChatHistoryItem item)
        {
            return item?.IncomingInvoice;
        }

        protected override ChatHistoryItem Convert(TalvoTorWebModelsInvoice item)
        {
            return new ChatHistoryItem(item, true);
        }
    }
}
