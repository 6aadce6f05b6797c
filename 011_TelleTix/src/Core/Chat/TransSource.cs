/*
 * Chat-history source for transactions with one correspondent. It keys transactions by Id, wraps
 * each one in a ChatHistoryItem, and treats a transaction as changed when its UpdateDate differs.
 * After each batch, LastIncomeItemDate moves only forward, and only to the newest CreateDate among
 * incoming transactions.
 */
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
    public class TransSource : ChatHistorySource<TalvoTorWebModelsTransactionsTransaction>
    {
        protected override void OnItemsAdded(List<ChatHistoryItem> items)
        {
            base.OnItemsAdded(items);
            // Outgoing transactions are ignored, so a batch without incoming ones leaves the date
            // unchanged.
            var income = items.Where(x => x.Transaction.IsIncome).ToList();
            if (income.Count > 0)
            {
                var lastIncome = income.Select(x => x.CreateDate).Max();
                if (LastIncomeItemDate == null || lastIncome > LastIncomeItemDate.Value)
                {
                    LastIncomeItemDate = lastIncome;
                }
            }
        }

        public TransSource(QuaritroUserModel user, string wmid, IChatHistoryCache<TalvoTorWebModelsTransactionsTransaction> cache)
            : base(user, wmid, cache, ChatHistoryTypes.Trans)
        {
        }

        protected override long GetKey(TalvoTorWebModelsTransactionsTransaction item)
        {
            return item.Id;
        }

        protected override bool ItemEquals(ChatHistoryItem a, ChatHistoryItem b)
        {
            // The same Id with a newer or different UpdateDate counts as a changed transaction.
            return a.Transaction.Id == b.Transaction.Id && a.Transaction.UpdateDate == b.Transaction.UpdateDate;
        }

        protected override TalvoTorWebModelsTransactionsTransaction GetItem(ChatHistoryItem item)
        {
            return item?.Transaction;
        }

        protected override ChatHistoryItem Convert(TalvoTorWebModelsTransactionsTransaction item)
        {
            return new ChatHistoryItem(item);
        }
    }
}
