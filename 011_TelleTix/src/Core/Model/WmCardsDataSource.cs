/*
 * Keeps the user's list of payment cards behind a cache. The base class is given a loader that
 * fetches all cards through the cards API, and GetCard loads that list before searching it.
 * Invalidating the list also stamps the card update time. The attach, credit, withdraw and debit
 * calls pass straight to the user's Execute. Of these, only AttachComplete invalidates the cached
 * list afterwards, so a completed attach marks the card list stale.
 */
using App.Core.Model;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Requests;
using TalvoTor.Api.Requests.CardCredit;
using System.Linq;
using Api.Core.Requests.CardAttach;
using TalvoTor.Api.Requests.CardDebit;
using TelleTix.Core.Caching;

namespace TelleTix.Core.Model
{
    public class WmCardsDataSource : CacheableListDataSource<TalvoTorWebModelsCardsCard>
    {
        public WmCardsDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (a, m) => a.Execute<List<TalvoTorWebModelsCardsCard>, ICardsApi>(new GetCardsRequest())) { }

        public async Task<TalvoTorWebModelsCardsCard> GetCard(int id, int type, ApiRequestMode mode = ApiRequestMode.Default)
        {
            await this.Load(mode).ConfigureAwait(false);
            // Cards are matched on both Id and Type, so the same id under another type counts as a
            // different card. When nothing matches the result is null: GetCard(5, 1) with only a
            // card {Id 5, Type 2} loaded returns null.
            return this.Items.FirstOrDefault(x => x.Id == id && x.Type == type);
        }

        public override void InvalidateCache()
        {
            // The card update time is stamped before the base invalidation runs. Any call to
            // InvalidateCache on this list records it, including the one in AttachComplete.
            UpdateTimes.SetTime(UpdateTimes.TYPE_CARD);
            base.InvalidateCache();
        }

        public Task<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel> AttachInitiate(TalvoTorWebModelsCardAttachCardAttachInitiateModel m)
        {
            return this.User.Execute<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel, ICardAttachApi>(new CardAttachInitiateRequest(m));
        }

        public Task<TalvoTorWebModelsCardCreditCreateResult> IssueCardCreditInvoice(int id, TalvoTorWebModelsCardCreditCardCreditModel m)
        {
            return this.User.Execute<TalvoTorWebModelsCardCreditCreateResult, ICardCreditApi>
                                        (new IssueCardCreditInvoiceRequest(id, m));
        }

        public Task<TalvoTorWebModelsCardCreditCreateResult> InitiateWithdrawToCard(TalvoTorWebModelsCardCreditWithdrawToCardModel m)
        {
            return this.User.Execute<TalvoTorWebModelsCardCreditCreateResult, ICardCreditApi>
                                        (new InitiateWithdrawToCardRequest(m));
        }

        public Task<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel> CardDebitInitiate(int id, int type, TalvoTorWebModelsCardDebitCardDebitInitiateModel m)
        {
            return this.User.Execute<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel, ICardDebitApi>(new CardDebitInitiateRequest(id, type, m));
        }

        public Task<TalvoTorWebModelsTransactionCreateResult> InitiateReplenishFromCard(TalvoTorWebModelsCardDebitReplenishFromCardModel m)
        {
            return this.User.Execute<TalvoTorWebModelsTransactionCreateResult, ICardDebitApi>(new ReplenishFromCardInitiateRequest(m));
        }

        public async Task AttachComplete(System.Guid operationId)
        {
            await this.User.Execute<ICardAttachApi>(new CardAttachCompleteRequest(operationId)).ConfigureAwait(false);
            // Invalidation happens only after the complete request has been awaited without error.
            // A failed completion leaves the cached card list unchanged.
            this.InvalidateCache();
        }
    }
}
