/*
 * Holds one signed-in user's session state: lazily created data sources for purses, messages,
 * invoices, transactions and other areas, a set of payment action sources, and a queue for
 * outgoing messages. Most data sources read through either the per-user cache or the shared common
 * cache inherited from UserModel, and each one receives this model so it can run API requests. A
 * foreground model (background false) also sets up notifications, starts a notification connection
 * when one is registered, and queues background start-up work. Start-up work covers feature
 * loading, restarting the message queue when the internet returns, syncing deleted chats, and
 * preloading data chosen by the configured start page. Clean tears down what that start-up created
 * before the base class cleans up.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using Api.Core.SecurityState;
using App.Core;
using App.Core.Caching;
using App.Core.Exceptions;
using App.Core.Model;
using App.Extensions;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TelleTix.Core.Chat;
using TelleTix.Core.Ioc;
using TelleTix.Core.Journal;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;
using TelleTix.Core.Notifications;
using TelleTix.Core.Settings;
using TalvoTor.Api.Core;
using TalvoTor.Api.Core.Journal;
using TalvoTor.Api.Extensions;
using TalvoTor.Api.Requests.AvailableFeatures;
using TalvoTor.Api.Requests.CardOrder;
using TalvoTor.Api.Requests.Journal;
using TalvoTor.Api.Requests.MenuActions;
using TalvoTor.Api.Requests.Notifications;
using TalvoTor.Api.Requests.Passport;
using TalvoTor.Api.Requests.WmBonus;

#endregion

namespace TelleTix.Core.Model
{
    /// <summary>
    /// Пользовательская модель
    /// </summary>
    public class QuaritroUserModel : UserModel
    {
        /// <summary>
        /// Keyed store for the on-demand list and item sources built by GetMenuActions,
        /// GetCommonCorrespondents, GetTransActions and GetUser; created first in the constructor
        /// from the per-user cache.
        /// </summary>
        private readonly DataSourceBag _dsBag;

        /// <summary>
        /// Settings are resolved from the container through this Lazy rather than stored in the
        /// constructor, so the lookup happens when Settings is read.
        /// </summary>
        private readonly Lazy<QuaritroClientSettings> _settings;

        public static void Preload()
        {
        }

        /// <summary>
        /// Only set for a foreground model; in background mode it stays null, which is why Clean
        /// uses a null-conditional call on it.
        /// </summary>
        public NotificationsModel Notifications { get; }

        public QuaritroClientSettings Settings => _settings.Value;
        /// <summary>
        /// Each data source below sits in a Lazy field filled by CreateDataSource in the
        /// constructor, and its property reads it through Value.
        /// </summary>
        readonly Lazy<PursesDataSource> _purses;
        public PursesDataSource Purses => _purses.Value;

        readonly Lazy<ChatsDataSource> _chats;
        public ChatsDataSource Chats => _chats.Value;

        readonly Lazy<UserPassportDataSource> _userPassport;
        public UserPassportDataSource UserPassport => _userPassport.Value;

        readonly Lazy<WmCardsDataSource> _cards;
        public WmCardsDataSource Cards => _cards.Value;

        readonly Lazy<MessagesDataSource> _recentMessages;
        public MessagesDataSource RecentMessages => _recentMessages.Value;

        readonly Lazy<IncomingInvoicesDataSource> _incomingInvoices;
        public IncomingInvoicesDataSource IncomingInvoices => _incomingInvoices.Value;

        readonly Lazy<OutgoingInvoicesDataSource> _outgoingInvoices;
        public OutgoingInvoicesDataSource OutgoingInvoices => _outgoingInvoices.Value;

        readonly Lazy<TransactionsDataSource> _transactions;
        public TransactionsDataSource Transactions => _transactions.Value;

        readonly Lazy<CorrespondentGroupsDataSource> _correspondentGroups;
        public CorrespondentGroupsDataSource CorrespondentGroups => _correspondentGroups.Value;

        readonly Lazy<CorrespondentsDataSource> _correspondents;
        public CorrespondentsDataSource Correspondents => _correspondents.Value;

        readonly Lazy<UserDevicesDataSource> _userDevices;
        public UserDevicesDataSource UserDevices => _userDevices.Value;

        readonly Lazy<TelsaNexDataSource> _telsaNex;
        public TelsaNexDataSource TelsaNex => _telsaNex.Value;

        readonly Lazy<EscrowDataSource> _escrow;
        public EscrowDataSource WmEscrow => _escrow.Value;

        readonly Lazy<IndxDataSource> _indx;
        public IndxDataSource Indx => _indx.Value;

        readonly Lazy<TelepayDataSource> _telepay;
        public TelepayDataSource Telepay => _telepay.Value;

        readonly Lazy<MarketDataSource> _market;
        public MarketDataSource Market => _market.Value;

        readonly Lazy<WmFilesDataSource> _wmfiles;
        public WmFilesDataSource WmFiles => _wmfiles.Value;

        readonly Lazy<CaldeTorDataSource> _caldeTor;
        public CaldeTorDataSource CaldeTor => _caldeTor.Value;

        readonly Lazy<SbpDataSource> _sbp;
        public SbpDataSource Sbp => _sbp.Value;

        readonly Lazy<WmDebtDataSource> _wmDebt;
        public WmDebtDataSource WmDebt => _wmDebt.Value;

        readonly Lazy<NotificationsMemoryCachedSource> _notificationsSource;
        public NotificationsMemoryCachedSource NotificationsSource => _notificationsSource.Value;

        readonly Lazy<MegasellerDataSource> _megaseller;
        public MegasellerDataSource Megaseller => _megaseller.Value;

        readonly Lazy<CoAppActionSource> _coApp;
        public CoAppActionSource CoApp => _coApp.Value;

        /// <summary>
        /// The bag entry name joins a prefix with the argument, so key "abc" maps to
        /// "GetMenuActions_abc" and each key gets its own list source.
        /// </summary>
        public CacheableListDataSource<TalvoTorWebModelsPurseActionsActionMenuItemModel> GetMenuActions(string key)
            => _dsBag.GetListDs("GetMenuActions_" + key, (a, m) => a.Execute(new GetMenuActionsRequest(key)), LoadableData.ListValidity);

        /// <summary>
        /// Unlike GetMenuActions, no validity value is passed here, so whatever default GetListDs
        /// uses applies.
        /// </summary>
        public CacheableListDataSource<string> GetCommonCorrespondents(string wmid)
            => _dsBag.GetListDs("GetCommonCorrespondents_" + wmid, (a, m) => a.Execute(new global::Api.Core.Requests.CommonCorrespondents.GetCommonCorrespondentsRequest(wmid)));

        /// <summary>
        /// One fixed entry name, "TransActions", is shared by every caller of this method.
        /// </summary>
        public CacheableItemDataSource<TalvoTorWebModelsPurseActionsMenuActionsModel> GetTransActions()
            => _dsBag.GetItemDs("TransActions", (a, m) => a.Execute(new TransActionsRequest(2)));

        public CacheableItemDataSource<TalvoTorWebModelsUsersUser> GetUser(string wmid)
        {
            // Entry name is "GetUser_" plus the WMID and uses per-request validity, the same as
            // NotificationCounters.
            return _dsBag.GetItemDs("GetUser_" + wmid, (a, m) => a.Execute(new global::Api.Core.Requests.GetUserRequest(wmid)), LoadableData.PerRequestValidity);
        }

        /// <summary>
        /// Countries, commissions and bonus campaigns are built on the common cache, not the
        /// per-user one.
        /// </summary>
        readonly Lazy<CacheableListDataSource<TalvoTorWebModelsTelepayCountry>> _wmPassportCountries;
        public CacheableListDataSource<TalvoTorWebModelsTelepayCountry> WmPassportCountries => _wmPassportCountries.Value;

        readonly Lazy<CacheableListDataSource<TalvoTorWebModelsComissionsComission>> _wmComissions;
        public CacheableListDataSource<TalvoTorWebModelsComissionsComission> WmComissions => _wmComissions.Value;

        readonly Lazy<TelepayTemplatesDataSource> _templates;
        public TelepayTemplatesDataSource Templates => _templates.Value;

        readonly Lazy<CustomerBillsDataSource> _customerBills;
        public CustomerBillsDataSource CustomerBills => _customerBills.Value;

        readonly Lazy<DonateDataSource> _donate;
        public DonateDataSource Donate => _donate.Value;

        readonly Lazy<CacheableListDataSource<TalvoTorWebModelsWmBonusCampaign>> _wmBonusCampaigns;
        public CacheableListDataSource<TalvoTorWebModelsWmBonusCampaign> WmBonusCampaigns => _wmBonusCampaigns.Value;

        /// <summary>
        /// A plain ListDataSource with no cache argument, unlike most sources here.
        /// </summary>
        readonly Lazy<ListDataSource<TalvoTorWebModelsSecurityStateItem>> _securityState;
        public ListDataSource<TalvoTorWebModelsSecurityStateItem> SecurityState => _securityState.Value;

        readonly Lazy<CacheableListDataSource<TalvoTorWebModelsCardsOrderableCardType>> _orderableCardTypes;
        public CacheableListDataSource<TalvoTorWebModelsCardsOrderableCardType> OrderableCardTypes => _orderableCardTypes.Value;

        /// <summary>
        /// Also uncached; it fetches the user named by UserName, whereas GetUser takes any WMID.
        /// </summary>
        readonly Lazy<ItemDataSource<TalvoTorWebModelsUsersUser>> _selfInfo;
        public ItemDataSource<TalvoTorWebModelsUsersUser> SelfInfo => _selfInfo.Value;

        readonly Lazy<CacheableItemDataSource<string>> _wmSignal;
        public CacheableItemDataSource<string> WmSignal => _wmSignal.Value;

        readonly Lazy<RemInfoStorage> _remInfo;
        public RemInfoStorage RemInfo => _remInfo.Value;
        /// <summary>
        /// Created directly in the constructor rather than through a Lazy field, and first loaded
        /// by Init.
        /// </summary>
        public CacheableItemDataSource<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel> AvailableFeatures { get; }

        /// <summary>
        /// Runs the request straight through Execute on every call; nothing here caches the token,
        /// unlike WmSignal.
        /// </summary>
        public Task<string> GetSignalrToken()
        {
            return Execute(new GetSignalrTokenRequest());
        }

        readonly Lazy<CacheableItemDataSource<TalvoTorWebModelsNotificationsNotificationsModel>> _counters;
        public CacheableItemDataSource<TalvoTorWebModelsNotificationsNotificationsModel> NotificationCounters => _counters.Value;

        #region Actions
        /// <summary>
        /// Action sources are built eagerly in the constructor, each given this model.
        /// </summary>
        public PayInvoiceActionSource PayInvoice { get; }
        public CreditReturnActionSource CreditReturn { get; }
        public ConfirmationActionSource Confirmation { get; }
        public PaymerPayoffActionSource PaymerPayoff { get; }
        public ExchangeActionSource Exchange { get; }
        public WmTransActionSource WmTrans { get; }
        public WmToPhoneActionSource WmToPhone { get; }
        public WmMerchantActionSource WmMerchant { get; }
        #endregion

        /// <summary>
        /// Started from Init and restarted whenever internet availability comes back.
        /// </summary>
        public MessageSendingQueue MessageSendingQueue { get; }

        /// <summary>
        /// The model is built synchronously and wrapped in a completed task, so all constructor
        /// side effects, including queued background work in foreground mode, have already happened
        /// when the task is returned.
        /// </summary>
        public static Task<QuaritroUserModel> Create(UserData ud, bool background = false)
        {
            return Task.FromResult(new QuaritroUserModel(ud, background));
        }

        /// <summary>
        /// Resolves the cache manager on every call and scopes the cache to this user's UserData.
        /// </summary>
        public ISqliteObjectCache<T> GetCache<T>() where T : new()
        {
            return Resolver.Resolve<SqliteCacheManager>().CreateUserCache<T>(UserData);
        }

        /// <summary>
        /// Same lookup as GetCache, but returns a table cache keyed by getKey for this user.
        /// </summary>
        public ISqliteObjectCache<T> GetMemTableCache<T, TKey>(Func<T, TKey> getKey) where T : new()
        {
            return Resolver.Resolve<SqliteCacheManager>().GetUserMemTableCache(UserData, getKey);
        }

        /// <summary>
        /// The bracketed block builds every data and action source before the foreground-only
        /// section, because Init and RunPreload read those fields.
        /// </summary>
        private QuaritroUserModel(UserData ud, bool background) : base(ud, background)
        {
            {
                // Must precede any use of the bag-backed methods; it shares the per-user cache
                // with the lazily built sources.
                _dsBag = new DataSourceBag(_userCache, this);
                PayInvoice = new PayInvoiceActionSource(this);
                CreditReturn = new CreditReturnActionSource(this);
                Confirmation = new ConfirmationActionSource(this);
                PaymerPayoff = new PaymerPayoffActionSource(this);
                Exchange = new ExchangeActionSource(this);
                WmTrans = new WmTransActionSource(this);
                WmToPhone = new WmToPhoneActionSource(this);
                WmMerchant = new WmMerchantActionSource(this);
                MessageSendingQueue = new MessageSendingQueue(this);

                // Resolved once and captured only by the chats source factory.
                var quaritro = Resolver.Resolve<IQuaritroPlatform>();
                // Notification counters use per-request validity and the per-user cache.
                _counters = CreateDataSource(() => new CacheableItemDataSource<TalvoTorWebModelsNotificationsNotificationsModel>(
                                    _userCache, this, (a, m) => a.Execute(new GetNotificationCountersRequest()), LoadableData.PerRequestValidity));
                _megaseller = CreateDataSource(() => new MegasellerDataSource(this, _userCache, _commonCache));
                _chats = CreateDataSource(() => new ChatsDataSource(quaritro, _userCache, this));
                _coApp = CreateDataSource(() => new CoAppActionSource(this));
              
                _notificationsSource = CreateDataSource(() => new NotificationsMemoryCachedSource(_userCache, this));
                _userPassport = CreateDataSource(() => new UserPassportDataSource(_userCache, this));
                _correspondents = CreateDataSource(() => new CorrespondentsDataSource(this, _userCache));
                _cards = CreateDataSource(() => new WmCardsDataSource(_userCache, this));
                _recentMessages = CreateDataSource(() => new MessagesDataSource(_userCache, this));
                _incomingInvoices = CreateDataSource(() => new IncomingInvoicesDataSource(_userCache, this));
                _outgoingInvoices = CreateDataSource(() => new OutgoingInvoicesDataSource(_userCache, this));
                _transactions = CreateDataSource(() => new TransactionsDataSource(this, _userCache));
                _templates = CreateDataSource(() => new TelepayTemplatesDataSource(_userCache, this) );
                _customerBills = CreateDataSource(() => new CustomerBillsDataSource(_userCache, this) );
                _correspondentGroups = CreateDataSource(() => new CorrespondentGroupsDataSource(_userCache, this));
                _userDevices = CreateDataSource(() => new UserDevicesDataSource(_userCache, this));
                _telsaNex = CreateDataSource(() => new TelsaNexDataSource(this, _userCache));
                _escrow = CreateDataSource(() => new EscrowDataSource(this, _userCache));
                _indx = CreateDataSource(() => new IndxDataSource(this, _userCache));
                _telepay = CreateDataSource(() => new TelepayDataSource(this, _userCache, _commonCache));
                _market = CreateDataSource(() => new MarketDataSource(this, _userCache, _commonCache));
                _purses = CreateDataSource(() => new PursesDataSource(this, _userCache, _commonCache));
                _wmfiles = CreateDataSource(() => new WmFilesDataSource(this, _userCache, _commonCache));
                _caldeTor = CreateDataSource(() => new CaldeTorDataSource(this, _userCache, _commonCache));
                _sbp = CreateDataSource(() => new SbpDataSource(this, _userCache, _commonCache));
                _wmDebt = CreateDataSource(() => new WmDebtDataSource(this, _userCache, _commonCache));
                _remInfo = CreateDataSource(() => new RemInfoStorage(this, _userCache));
                _donate = CreateDataSource(() => new DonateDataSource(_userCache, this));

                // Orderable card types use list validity on the per-user cache; the three sources
                // after it use the common cache, countries and commissions with day validity.
                _orderableCardTypes = CreateDataSource(() => new CacheableListDataSource<TalvoTorWebModelsCardsOrderableCardType>(
                                    _userCache, this, (a, m) => a.Execute(new GetTypesRequest()), LoadableData.ListValidity));
                _wmPassportCountries = CreateDataSource(() => new CacheableListDataSource<TalvoTorWebModelsTelepayCountry>(
                                    _commonCache, this, (a, m) => a.Execute(new GetCountriesRequest()), LoadableData.DayValidity));
                _wmComissions = CreateDataSource(() => new CacheableListDataSource<TalvoTorWebModelsComissionsComission>(
                                    _commonCache, this, (a, m) => a.Execute(new global::Api.Core.Requests.GetComissionsRequest()), LoadableData.DayValidity));
                _wmBonusCampaigns = CreateDataSource(() => new CacheableListDataSource<TalvoTorWebModelsWmBonusCampaign>(
                                    _commonCache, this, (a, m) => a.Execute(new GetCampaignsRequest()), LoadableData.ListValidity));
                // The lambda reads UserName when the request runs, not when the source is created.
                _selfInfo = CreateDataSource(() => new ItemDataSource<TalvoTorWebModelsUsersUser>(
                                    this, (a, m) => a.Execute(new global::Api.Core.Requests.GetUserRequest(UserName))));
                // The only source here given an explicit entry name, "WmSignalrToken", and day
                // validity.
                _wmSignal = CreateDataSource(() => new CacheableItemDataSource<string>(_userCache, this, "WmSignalrToken",
                                    (a, m) => a.Execute(new GetWmSignalrTokenRequest(), true), LoadableData.DayValidity, false));
                _settings = CreateDataSource(() => Resolver.Resolve<QuaritroClientSettings>());

                // If the response is null, the null-conditional yields a null item list instead of
                // throwing.
                _securityState = CreateDataSource(() => new ListDataSource<TalvoTorWebModelsSecurityStateItem>(
                                            this,
                                            async (a, m) => (await a.Execute(new GetSecurityStateRequest()).ConfigureAwait(false))?.Items));

                // If the wrapped request produces null, an empty features model is substituted, so
                // the loader never returns null from this step.
                AvailableFeatures = new CacheableItemDataSource<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel>(_userCache, this,
                                            async (a, m) =>
                                                        await ApiExceptionIgnoreTaskHelper.Wrap(
                                                            a.Execute(
                                                                new GetAvailableFeaturesRequest())).ConfigureAwait(false)
                                                    ?? new TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel());
            }

            // Background models skip notifications, the notification connection, Init and
            // preloading entirely.
            if (!background)
            {
                Notifications = NotificationsModel.Create(this,background);
               
                // The connection is optional; if nothing is registered, _notificationConnection
                // stays null.
                if (Resolver.IsRegistered<INotificationConnection>())
                {
                    _notificationConnection = Resolver.Resolve<INotificationConnection>();
                    _notificationConnection?.Start(this);
                }

                // Init is queued rather than awaited, so the constructor returns before start-up
                // work runs.
                BackgroundWork.TryEnqueue(Init,100);
                // Runs synchronously in the constructor: the normal-priority switch starts loads
                // right away and reads Settings, so an unexpected StartPage value throws from the
                // constructor.
                RunPreload();
            }
        }

        /// <summary>
        /// Contains no await of its own; it queues three independent thread-pool items and
        /// completes at once, so BackgroundWork sees it finish before they do.
        /// </summary>
        private async Task Init()
        {
            ThreadPool.QueueUserWorkItem(async s =>
            {
                try
                {
                    // Any exception from the load is caught and discarded, so a failed feature
                    // load does not affect the other items.
                    await AvailableFeatures.Load().ConfigureAwait(false);
                }
                catch(Exception)
                {
                    
                }
            });

            ThreadPool.QueueUserWorkItem(s =>
            {
                try
                {
                    // Started once immediately, then again on each availability change below.
                    MessageSendingQueue.Start();

                    // Fires only while InternetAvailable is true, and Sample passes at most the
                    // latest change per 3-second window, so rapid toggling causes one restart per
                    // window; the subscription is kept so Clean can dispose it.
                    _internetSubscription = AppModel.Instance.MyWhenAnyPropertyChanged("InternetAvailable").Where(x => x.InternetAvailable)
                        .Sample(TimeSpan.FromMilliseconds(3000)).Subscribe(x => { MessageSendingQueue.Start(); });
                }
                catch (Exception)
                {

                }
            });

            // Синхронизация удаленных чатов с историей на сервере
            ThreadPool.QueueUserWorkItem(async s =>
            {
                try
                {
                    // Fetches removal records; when there are none, nothing else in this item
                    // runs.
                    var newItems = await RemInfo.GetNewItems().ConfigureAwait(false);

                    if (newItems.Count > 0)
                    {
                        UpdateTimes.SetTime(-1);

                        // A set, so repeated records for one correspondent yield one WMID: three
                        // records for two correspondents give two entries.
                        HashSet<String> wmids = new HashSet<string>();

                        foreach (var info in newItems)
                        {
                            // Only records matching MsgRemType.Messages add a WMID; other
                            // removal kinds are read but change nothing here.
                            if (info.IsMatch(MsgRemType.Messages))
                            {
                                wmids.Add(info.CorrWmid);
                            }
                        }

                        // RecentMessages is only told when at least one WMID was collected.
                        if (wmids.Count > 0)
                        {
                            // Надо пересохранить историю
                            RecentMessages.OnHistoryDeleted(wmids.ToArray());
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            );
        }

        /// <summary>
        /// Schedules a full sequential preload through BackgroundWork with the argument 4000, then
        /// immediately starts the loads for the configured start page.
        /// </summary>
        private void RunPreload()
        {
            // Low priority set of 'preload' operations
            BackgroundWork.TryEnqueue(async () =>
            {
                // Each await waits for the previous source's StartBackgroundLoad task, so the
                // sources start strictly in this order.
                await Telepay.EnabledShortContractors.StartBackgroundLoad().ConfigureAwait(false);
                await Purses.WmPurses.StartBackgroundLoad().ConfigureAwait(false);
                await Purses.PseudoPurses.StartBackgroundLoad().ConfigureAwait(false);
                await Cards.StartBackgroundLoad().ConfigureAwait(false);
                await RecentMessages.StartBackgroundLoad().ConfigureAwait(false);
                await Correspondents.StartBackgroundLoad().ConfigureAwait(false);
                await CorrespondentGroups.StartBackgroundLoad().ConfigureAwait(false);
                await Transactions.StartBackgroundLoad().ConfigureAwait(false);
                await IncomingInvoices.StartBackgroundLoad().ConfigureAwait(false);
                await OutgoingInvoices.StartBackgroundLoad().ConfigureAwait(false);
                await Templates.StartBackgroundLoad().ConfigureAwait(false);
            }, 4000);

            // Normal priority set of 'preload' operations
            switch (Settings.StartPage)
            {
                // These calls are not awaited; their tasks are dropped, and the same sources are
                // also in the sequential list above.
                case StartPages.Purses:

                    Purses.WmPurses.StartBackgroundLoad();
                    Purses.PseudoPurses.StartBackgroundLoad();
                    Cards.StartBackgroundLoad();
                    break;

                case StartPages.Correspondents:
                    Correspondents.StartBackgroundLoad();
                    CorrespondentGroups.StartBackgroundLoad();
                    break;

                case StartPages.Messages:
                    Correspondents.StartBackgroundLoad();
                    RecentMessages.StartBackgroundLoad();
                    break;

                case StartPages.Transactions:
                    Transactions.StartBackgroundLoad();
                    break;

                case StartPages.Invoices:
                    IncomingInvoices.StartBackgroundLoad();
                    OutgoingInvoices.StartBackgroundLoad();
                    break;

                default:
                    // Any StartPages value without a case lands here, and since RunPreload runs in
                    // the constructor, the exception escapes model creation.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The journal write is queued through BackgroundWork, and the writer is resolved only when
        /// that work runs.
        /// </summary>
        public override void WriteJournalLogin(string msg = null, bool force = false)
        {
            BackgroundWork.TryEnqueue(() =>
            {
                Resolver.Resolve<JournalWriter>().Write(this, (int)JournalTypes.Launch, force, msg);
                return Task.CompletedTask;
            },100);
        }

        /// <summary>
        /// Stops the notification connection and drops the internet subscription before clearing
        /// notifications; every step tolerates null, so a background model cleans without error.
        /// </summary>
        public override void Clean()
        {
            _notificationConnection?.Stop();
            _notificationConnection = null;
            _internetSubscription?.Dispose();
            _internetSubscription = null;
            Notifications?.Clear();

            // Called last so the base cleanup runs after this model's own resources are released.
            base.Clean();
        }

        #region Journal

        /// <summary>
        /// Fire-and-forget: the request runs on a thread-pool item, and the caller gets no task to
        /// observe.
        /// </summary>
        public void WriteJournal(JournalTypes jt, Dictionary<string, string> data = null)
        {
            ThreadPool.QueueUserWorkItem(
                async s =>
                {
                    try
                    {
                        var writer = new WriteRequest(new TalvoTorWebModelsJournalWriteJournalModel { Type = (int)jt, Data = data });

                        await Execute(writer).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // Failures are passed to the Exception extension on this model instead of
                        // being rethrown, since there is no caller left to receive them.
                        this.Exception(ex);
                    }
                });
        }


        /// <summary>
        /// Set only for a foreground model when a connection is registered; cleared by Clean.
        /// </summary>
        private INotificationConnection _notificationConnection;

        /// <summary>
        /// Created in Init's second work item; disposed and cleared by Clean.
        /// </summary>
        private IDisposable _internetSubscription;

        #endregion


    }
}
