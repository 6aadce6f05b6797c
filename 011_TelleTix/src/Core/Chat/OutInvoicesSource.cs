/*
 * Chat-history source for outgoing invoices. It keys them by Id, wraps each as a ChatHistoryItem
 * with the incoming flag false, and treats a changed State on the same Id as a changed item. It
 * has no OnItemsAdded override, so outgoing invoices never move LastIncomeItemDate.
 */
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
    public class OutInvoicesSource : ChatHistorySource<TalvoTorWebModelsInvoice>
    {
        public OutInvoicesSource(QuaritroUserModel user, string wmid, IChatHistoryCache<TalvoTorWebModelsInvoice> cache)
            : base(user, wmid, cache, ChatHistoryTypes.OutgoingInvoice)
        {
        }

        protected override long GetKey(TalvoTorWebModelsInvoice item)
        {
            return item.Id;
        }

        protected override bool ItemEquals(ChatHistoryItem a, ChatHistoryItem b)
        {
            return a.OutgoingInvoice.Id == b.OutgoingInvoice.Id && a.OutgoingInvoice.State == b.OutgoingInvoice.State;
        }

        protected override TalvoTorWebModelsInvoice GetItem(ChatHistoryItem item)
        {
            return item?.OutgoingInvoice;
        }

        protected override ChatHistoryItem Convert(TalvoTorWebModelsInvoice item)
        {
            return new ChatHistoryItem(item, false);
        }
    }
}
