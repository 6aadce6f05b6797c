/*
 * Gives a user's debt and loan screens their data and actions by sending typed requests through
 * the user model. Reads go through cached item and list sources obtained from a DataSourceBag
 * under string keys built from the call's arguments. Write methods await their request and then
 * invalidate the cached sources it affects, and they reach those sources by calling the same
 * factory with the same arguments so that the key matches. The constructor must create the bag
 * before it builds the live lists, because those lists are made from bag-backed sources.
 */
using App.Core;
using App.Core.Model;
using Api.Core;
using DynamicData;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmDebt;
using TalvoTor.Api.Requests.WmDebt;
using TalvoTor.Api.Requests.WmDebt.Automate;
using TalvoTor.Api.Requests.WmDebt.Credits;
using TalvoTor.Api.Requests.WmDebt.CreditLines;
using TalvoTor.Api.Requests.WmDebt.Tender;

namespace TelleTix.Core.Model
{
    public class WmDebtDataSource
    {
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;

        /// <summary>
        /// Uncached: every call sends a new options request.
        /// </summary>
        public async Task<TalvoTorWebModelsWmDebtOptionsModel> GetOptions()
        {
            return await _user.Execute(new GetOptionsRequest()).ConfigureAwait(false);
        }

        /// <summary>
        /// Neither cached nor awaited here; the caller gets the request task directly.
        /// </summary>
        public Task<TalvoTorWebModelsWmDebtCredit> GetCredit(int id)
        {
            return _user.Execute(new GetCreditRequest(id));
        }

        #region Lists
        /// <summary>
        /// Filled by the loader set in the constructor, which reads AutomateTendersItem and applies
        /// the same requirements rule as GetTenders.
        /// </summary>
        public ListDataSource<TalvoTorWebModelsWmDebtDebtTender> AutomateTenders { get; }

        public CacheableItemDataSource<TalvoTorWebModelsWmDebtGetTendersModel> GetTendersItem(CreditOperationTypes type)
        {
            // The key includes the enum name, so each operation type has its own cached entry; for
            // example To gives "WmDebt_GetTendersRequest_TendersItem_To".
            return _dsBag.GetItemDs<TalvoTorWebModelsWmDebtGetTendersModel>($"WmDebt_GetTendersRequest_TendersItem_{type}", (a, m) =>
            {
                return a.Execute(new GetTendersRequest(type));
            });
        }

        public CacheableListDataSource<TalvoTorWebModelsWmDebtCredit> GetMyLoansItem(CreditOperationTypes type, bool activeOnly)
        {
            // Both arguments are in the key, so To with true gives
            // "WmDebt_GetCreditsRequest_To_True", kept apart from the False entry.
            // InvalidateIncomeCredits clears both.
            return _dsBag.GetListDs<TalvoTorWebModelsWmDebtCredit>($"WmDebt_GetCreditsRequest_{type}_{activeOnly}", (a, m) =>
            {
                return a.Execute(new GetCreditsRequest(type){OnlyActive = activeOnly});
            });
        }

        public CacheableListDataSource<TalvoTorWebModelsWmDebtCreditLine> GetCreditLines(CreditOperationTypes type, CreditLineStates s)
        {
            // The state is part of the key, so All and Pending are cached separately and have to
            // be invalidated separately.
            return _dsBag.GetListDs<TalvoTorWebModelsWmDebtCreditLine>($"WmDebt_GetCreditLinesRequest_{type}_{s}", (a, m) =>
            {
                return a.Execute(new GetCreditLinesRequest(type,s));
            });
        }
        
        public CacheableListDataSource<TalvoTorWebModelsWmDebtCreditPayment> GetCreditPayments(int id)
        {
            return _dsBag.GetListDs<TalvoTorWebModelsWmDebtCreditPayment>($"WmDebt_GetCreditPaymentsRequest_{id}", (a, m) =>
            {
                return a.Execute(new GetCreditPaymentsRequest(id));
            });
        }

        /// <summary>
        /// The wmid adds a segment to the key, so these entries stay apart from the GetMyLoansItem
        /// ones. No write method here invalidates them.
        /// </summary>
        public CacheableListDataSource<TalvoTorWebModelsWmDebtCredit> GetMyLoansWithCorrItem(CreditOperationTypes type, string wmid, bool activeOnly)
        {
            return _dsBag.GetListDs<TalvoTorWebModelsWmDebtCredit>($"WmDebt_GetCreditsRequest_{type}_{wmid}_{activeOnly}", (a, m) =>
            {
                return a.Execute(new GetCreditsRequest(type, wmid) { OnlyActive = activeOnly });
            });
        }

        public CacheableListDataSource<TalvoTorWebModelsWmDebtDebtTender> GetTenders(CreditOperationTypes type)
        {
            // Cached under its own key, apart from the item it is built from, so clearing the item
            // alone leaves this list's cached copy as it was.
            return _dsBag.GetListDs<TalvoTorWebModelsWmDebtDebtTender>($"WmDebt_GetTendersRequest_Tenders_{type}", async (a, m) =>
            {
                var response = await GetTendersItem(type).Get(m).ConfigureAwait(false);
                var res = new List<TalvoTorWebModelsWmDebtDebtTender>();
                // If the response has any requirements, the result is an empty list even when it
                // has items. Items are copied only when requirements are null or empty. A null
                // response also gives an empty list.
                if (response?.Requirements == null || response.Requirements.Count == 0)
                {
                    if (response?.Items?.Count > 0)
                    {
                        res.AddRange(response.Items);
                    }
                }
                
                return res;
            });
        }
        #endregion

        #region Streams
        /// <summary>
        /// Each get asks the bag for a source under the same fixed key rather than keeping one in a
        /// field.
        /// </summary>
        public CacheableItemDataSource<TalvoTorWebModelsWmDebtGetTendersModel> AutomateTendersItem
        {
            get
            {
                return _dsBag.GetItemDs<TalvoTorWebModelsWmDebtGetTendersModel>($"WmDebt_GetAutomateTendersRequest", (a, m) =>
                {
                    return a.Execute(new GetAutomateTendersRequest());
                });
            }
        }

        public CacheableItemDataSource<TalvoTorWebModelsWmDebtDebtTender> GetTender(int id)
        {
            return _dsBag.GetItemDs<TalvoTorWebModelsWmDebtDebtTender>($"WmDebt_GetTenderRequest_{id}", (a, m) =>
            {
                return a.Execute(new GetTenderRequest(id));
            });
        }
        
        /// <summary>
        /// Built in the constructor from the To, active-only loans source.
        /// </summary>
        public IObservableList<TalvoTorWebModelsWmDebtCredit> ActiveLoans { get; }
        
        public IObservableList<TalvoTorWebModelsWmDebtDebtTender> PendingLoanRequests { get; }
        
        /// <summary>
        /// Holds only the credit lines, from the To, All source, whose State equals 2.
        /// </summary>
        public IObservableList<TalvoTorWebModelsWmDebtCreditLine> PendingIncomeCreditLines { get; }
        
        #endregion

        public WmDebtDataSource(QuaritroUserModel user, TelleTix.Core.Caching.IAsyncCache userCache, TelleTix.Core.Caching.IAsyncCache commonCache)
        {
            _user = user;
            // The bag has to exist before the lines below, since GetMyLoansItem, GetCreditLines
            // and GetTenders all use it.
            _dsBag = new DataSourceBag(userCache, user);

            // The loader awaits the automate tenders item and keeps its items only when it lists
            // no requirements.
            AutomateTenders = new ListDataSource<TalvoTorWebModelsWmDebtDebtTender>(user, async (a, m) =>
                {
                    var response = await AutomateTendersItem.Get(m).ConfigureAwait(false);
                    var res = new List<TalvoTorWebModelsWmDebtDebtTender>();
                    if (response?.Requirements == null || response.Requirements.Count == 0)
                    {
                        if (response?.Items?.Count > 0)
                        {
                            res.AddRange(response.Items);
                        }
                    }

                    return res;
                });

            ActiveLoans = GetMyLoansItem(CreditOperationTypes.To, true).Connect(this).AsObservableList();

            PendingIncomeCreditLines = GetCreditLines(CreditOperationTypes.To, CreditLineStates.All).Connect(this)
                .Filter(x => x.State == 2).AsObservableList();

            PendingLoanRequests = GetTenders(CreditOperationTypes.To).Connect(this).AsObservableList();
        }

        #region ControllerMethods

        /// <summary>
        /// If the request throws, the await passes the exception on and no cache is cleared. On
        /// success, income credits, purses and transactions are invalidated before the result is
        /// returned.
        /// </summary>
        public async Task<TalvoTorWebModelsTransactionCreateResult> ReturnCredit(int id, bool full)
        {
            var tr = await _user.Execute(new ReturnCreditRequest(id, full))
                .ConfigureAwait(false);
            InvalidateIncomeCredits();
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
            return tr;
        }

        /// <summary>
        /// Initiate calls clear no cache. Only the methods that await a confirm or complete request
        /// do.
        /// </summary>
        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> AutomateLoanInitiate(TalvoTorWebModelsWmDebtAutomateLoanRequestModel model)
        {
            return _user.Execute(new InitiateAutomateLoanRequest(model));
        }

        #endregion

        /// <summary>
        /// Covers only the To direction: both active-only variants of the loans list and the All
        /// and Pending credit lines. From entries and tender caches are not touched.
        /// </summary>
        void InvalidateIncomeCredits()
        {
            // Invalidating the true variant also reaches ActiveLoans, which was built from that
            // source.
            GetMyLoansItem(CreditOperationTypes.To, true).InvalidateCache();
            GetMyLoansItem(CreditOperationTypes.To, false).InvalidateCache();
            GetCreditLines(CreditOperationTypes.To, CreditLineStates.All).InvalidateCache();
            GetCreditLines(CreditOperationTypes.To, CreditLineStates.Pending).InvalidateCache();
            
            UpdateTimes.SetTime(900);
            UpdateTimes.SetTime(901);
        }

        public async Task AutomateLoanConfirm(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            await _user.Execute(new ConfirmAutomateLoanRequest(operationId, model))
                .ConfigureAwait(false);
            // The automate tenders item is cleared first, then the same set as ReturnCredit.
            AutomateTendersItem.InvalidateCache();
            InvalidateIncomeCredits();
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
        }

        
        public Task<TalvoTorWebModelsWmDebtAgreementModel> GetAutomateLoanAgreement(int id, string purse, decimal amount,
            int period)
        {
            // The id goes in fourth place after purse, amount and period, and the last argument is
            // null.
            var model = new TalvoTorWebModelsWmDebtAutomateLoanRequestModel(purse, amount, period, id, null);
            
            return _user.Execute(new GetAutomateLoanAgreementRequest(model));
        }

        public Task<TalvoTorWebModelsWmDebtAgreementModel> GetTenderAgreement(int id, CreditOperationTypes type, TalvoTorWebModelsWmDebtCreateTenderModel model)
        {
            return _user.Execute(new GetTenderAgreementRequest(type, id, model));
        }
        
        public Task<TalvoTorWebModelsWmDebtAgreementModel> GetCreditAgreement(TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            return _user.Execute(new GetCreditAgreementRequest(model));
        }

        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> CreateTenderInitiate(TalvoTorWebModelsWmDebtCreateTenderModel model)
        {
            return _user.Execute(new InitiateTenderRequest(model));
        }

        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> AcceptLoanByTenderInitiate(int id, TalvoTorWebModelsWmDebtAcceptTenderModel model)
        {
            return _user.Execute(new InitiateAcceptLoanByTenderRequest(id, model));
        }
        
        public async Task TenderConfirm(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            await _user.Execute(new ConfirmTenderRequest(operationId, model))
                .ConfigureAwait(false);
            // Both the items and the lists are cleared for both directions, because each list has
            // its own key apart from its item.
            GetTendersItem(CreditOperationTypes.From).InvalidateCache();
            GetTendersItem(CreditOperationTypes.To).InvalidateCache();
            GetTenders(CreditOperationTypes.From).InvalidateCache();
            GetTenders(CreditOperationTypes.To).InvalidateCache();
            InvalidateIncomeCredits();
            UpdateTimes.SetTime(902);
        }
        
        public async Task DeleteTender(int id, string corrWmid, CreditOperationTypes type)
        {
            await (type == CreditOperationTypes.To ? _user.Execute(new CancelTenderRequest(id, corrWmid)) : _user.Execute(new CancelTenderRequest(id, corrWmid)))
                .ConfigureAwait(false);
            // Only the list and item for the given type are cleared. The other direction and the loan lists
            // keep their cached data.
            GetTendersItem(type).InvalidateCache();
            GetTenders(type).InvalidateCache();
            UpdateTimes.SetTime(902);
        }

        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> CreateCreditLineInitiate(TalvoTorWebModelsWmDebtCreateCreditLineModel model)
        {
            return _user.Execute(new CreateCreditLineRequest(model));
        }

        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> AcceptCreditLineInitiate(string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model)
        {
            return _user.Execute(new AcceptCreditLineRequest(wmid, model));
        }
        
        /// <summary>
        /// Only the All credit lines of both directions are cleared. The Pending source stays
        /// cached.
        /// </summary>
        public async Task CreditLineComplete(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            await _user.Execute(new CompleteCreditLineRequest(operationId, model))
                .ConfigureAwait(false);
            GetCreditLines(CreditOperationTypes.From, CreditLineStates.All).InvalidateCache();
            GetCreditLines(CreditOperationTypes.To, CreditLineStates.All).InvalidateCache();
            UpdateTimes.SetTime(900);
        }
        
        public async Task DeleteCreditLine(string wmid, CreditOperationTypes type)
        {
            await _user.Execute(new DeleteCreditLineRequest(wmid, type))
                .ConfigureAwait(false);
            // Only the given direction's All entry is cleared.
            GetCreditLines(type, CreditLineStates.All).InvalidateCache();
            UpdateTimes.SetTime(900);
        }
        
        public Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> CreateCreditInitiate(TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            return _user.Execute(new CreateCreditRequest(model));
        }
        
        /// <summary>
        /// Purses and transactions are cleared before income credits. Tender caches are left as
        /// they are.
        /// </summary>
        public async Task CreditComplete(Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            await _user.Execute(new ConfirmCreditRequest(operationId, model))
                .ConfigureAwait(false);
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
            InvalidateIncomeCredits();
        }
    }
}
