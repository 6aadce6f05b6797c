/*
 * Builds the app's TinyIoC container once and publishes it through Resolver. ConfigureIfNeeded
 * returns false at once when a resolver is already set. Otherwise it hands the build to a shared
 * SingletonTaskExecutor, which creates the container, fills it in Configure, and only then calls
 * Resolver.SetResolver and returns true. Configure registers serialization, platform services, the
 * app model and the user and navigation objects taken from it, incoming-event handlers and the
 * generated API clients, then lets PlatformUnityConfig register last. Factory registrations run
 * their delegates only when resolved, so they may name types that are registered further down.
 */
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.Caching;
using App.Core.Controls;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Geolocation;
using App.Core.IncomingEvents;
using App.Core.Ioc;
using App.Core.Logging;
using App.Core.Model;
using App.Core.Popup;
using App.Core.Resolvers;
using App.Core.Serialization;
using App.Core.Settings;
using App.Core.Share;
using App.Utils;
using App.Utils.Serialization;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Client;
using MessagePack;
using MessagePack.Resolvers;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Plugin.MediaManager;
using Plugin.MediaManager.Abstractions;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using TinyIoC;
using TelleTix.Core;
using TelleTix.Core.Api;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Location;
using TelleTix.Core.Login;
using TelleTix.Core.Model;
using TelleTix.Core.OAuth;
using TelleTix.Core.Popup;
using TelleTix.Core.Security;
using TelleTix.Core.Settings;
using TelleTix.IncomingEvents.Handlers;
using TelleTix.Services;
using TalvoTor.Api.Resolvers;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using QuaritroApiRequestHandlerFactory = TelleTix.Core.Api.QuaritroApiRequestHandlerFactory;
using GeneratedResolver = App.Core.Resolvers.GeneratedResolver;
using MessagePackSerializer = App.Core.Serialization.MessagePackSerializer;
using MyFingerprintImplementationWithCrypto = App.Droid.MyFingerprintImplementationWithCrypto;
using Resolver = TelleTix.Core.Ioc.Resolver;
using UserModel = App.Core.UserModel;
using ViewModelNavigation = TelleTix.Core.Mvvm.ViewModelNavigation;
using TelleTixPopupDialogs = TelleTix.Core.Controls.TelleTixPopupDialogs;

namespace TelleTix.App_Start
{
	public static class UnityConfig
	{
		public static void Preload()
		{
		}

		/// <summary>
		/// Shared by every ConfigureIfNeeded call; the container build is passed to it as a
		/// delegate with a logging tag rather than run inline.
		/// </summary>
		static readonly SingletonTaskExecutor Singleton = new SingletonTaskExecutor();

		/// <summary>
		/// Returns true when this call built and installed the container, and false when a resolver
		/// was already set; the IsSet check skips the executor entirely in the already-configured
		/// case.
		/// </summary>
		public static Task<bool> ConfigureIfNeeded()
		{
			if (Resolver.IsSet)
			{
				return Task.FromResult(false);
			}

			return Singleton.Execute(() =>
			{
				var iocContainer = new TinyIoCContainer();
				var result = new TinyResolver(iocContainer);
				// Registrations finish before SetResolver runs, so once Resolver.IsSet reports
				// true the container behind it is already filled, and later calls take the early
				// false return.
				Configure(iocContainer);
				Resolver.SetResolver(result);
				return Task.FromResult(true);
			}, loggingTag: nameof(UnityConfig));
		}


		public static void Configure(TinyIoCContainer container)
			
		{
			// MessagePack asks these resolvers in the listed order and uses the first formatter it
			// finds, so the generated resolvers win over the built-in ones and
			// PrimitiveObjectResolver is the last fallback; as a factory registration, each
			// resolve builds a new composite.
			container.Register<IFormatterResolver>((c, n) =>
				CompositeResolver.Create(TalvoTor.Api.Resolvers.GeneratedResolver.Instance,
										 GeneratedResolver.Instance,
										 NativeDateTimeResolver.Instance,
										 global::App.Core.Serialization.ListResolver.Instance,
										 BuiltinResolver.Instance,
										 PrimitiveObjectResolver.Instance));

			
			// Read from the AppModel singleton on every resolve, so callers get whatever
			// navigation object the model holds at that moment; AppModel is registered further
			// down, which works because this delegate runs only at resolve time.
			container.Register<ViewModelNavigation>((c, n) =>
				c.Resolve<AppModel>()
				 .ViewModelNavigation);
			
			// AsSingleton makes the container build each of these once, on first resolve, and hand
			// back that same instance afterwards.
			container.Register<IShare, EssentialsShare>().AsSingleton();
			container.Register<IGeolocator, EssentialsGeolocator>().AsSingleton();
			container.Register<IPermissions, EssentialsPermissons>().AsSingleton();

			// Every consumer of the scheduler, uploader, point manager or throttler receives the
			// same object.
			container.Register<BackgroungWorkScheduler>().AsSingleton();
			container.Register<CheckInUploader>().AsSingleton();
			container.Register<CheckInPointManager>().AsSingleton();
			container.Register<CheckInPointThrottler>().AsSingleton();

			container.Register<IClipboardService, ClipboardService>();
			container.Register<IScreenBrightnessService, NotSupportedScreenBrightnessService>().AsSingleton();
			container.Register<ILogServiceFactory, LogServiceFactory>();
			container.Register<ILocalize, Localize>();
			container.Register<IStatusBar, StatusBar>().AsSingleton();

			container.Register<ISettingsStorage, SettingsStorage>();
			// Registers the existing MessagingCenter.Instance object, so resolving
			// IMessagingCenter yields the framework's shared messaging center, never a new one.
			container.Register<Xamarin.Forms.IMessagingCenter>(MessagingCenter.Instance);

			// The media and camera plugins are reached through their static Current accessors; the
			// delegates read Current at each resolve instead of capturing it here.
			container.Register<IMediaManager>((c, n) => CrossMediaManager.Current);
			container.Register<IFingerprint, MyFingerprintImplementationWithCrypto>().AsSingleton();
			container.Register<IMedia>((c, n) => CrossMedia.Current);

			container.Register<SqliteCacheManager>().AsSingleton();

			container.Register<ISecureAccountStorage, SecureAccountStorage>();

			container.Register<IByteSerializer, MessagePackSerializer>().AsSingleton();
			container.Register<IApiSerializer, MsgPackApiSerializer>().AsSingleton();
			
			container.Register<ICommonClientSettings, CommonClientSettings>().AsSingleton();

			// One shared QuaritroAppModel; the UserModel, QuaritroUserModel and
			// ViewModelNavigation registrations all read from this instance.
			container.Register<AppModel, QuaritroAppModel>().AsSingleton();
			
			container.Register<IIncomingEventDispatcher, IncomingEventDispatcher>().AsSingleton();

			container.Register<IAppInfo, TelleTixAppInfo>().AsSingleton();
			container.Register<IAppCapabilities, TelleTixAppCapabilities>().AsSingleton();

			// AsMultiInstance makes the container construct a new login service on every resolve,
			// so callers do not share one object.
			container.Register<ILoginService, QuaritroLoginService>().AsMultiInstance();

			// Read at resolve time, so the result follows CurrentUser as it changes; an object
			// that kept an earlier resolve still holds the user that was current then.
			container.Register<UserModel>((c, n) => c.Resolve<AppModel>().CurrentUser);

			// Resolves to null when the current user is not a QuaritroUserModel, or when no user is
			// set.
			container.Register<QuaritroUserModel>((c, n) => c.Resolve<AppModel>().CurrentUser as QuaritroUserModel);
			// Each resolve calls Create on the singleton QuaritroApiConfigurationFactory, so the
			// container does not cache a Configuration; a fresh one is produced per resolve.
			container.Register<Configuration>(
				(c, n) => c.Resolve<QuaritroApiConfigurationFactory>()
						   .Create());
			// A new QuaritroApiClient per resolve, while its request handler factory and client
			// settings below are shared singletons.
			container.Register<QuaritroApiClient>().AsMultiInstance();
			container.Register<IApiRequestHandlerFactory, QuaritroApiRequestHandlerFactory>().AsSingleton();
			container.Register<QuaritroClientSettings>().AsSingleton();
			container.Register<BottomMenuHelper>();
			container.Register<QuaritroApiConfigurationFactory>().AsSingleton();
			container.Register<IClassicKeysStorage, ClassicKeysStorage>();
			container.Register<IClassicKeysImportManager, ClassicKeysImportManager>();

			container.Register<IOAuthApi, OAuthApi>().AsMultiInstance();

			container.Register<ILocationStorage, SqLiteLocationStorage>();

			container.Register<IAppLinkHelper, QuaritroAppLinkHelper>().AsSingleton();

			// IPopupDialogs forwards to the ITelleTixPopupDialogs singleton, so both interfaces
			// always share one dialog instance.
			container.Register<IPopupDialogs>((c, n) => c.Resolve<ITelleTixPopupDialogs>());
			// Registered after its IPopupDialogs alias, which is fine because the alias delegate
			// resolves it lazily.
			container.Register<ITelleTixPopupDialogs, TelleTixPopupDialogs>().AsSingleton();
			// PopupNavigation.Instance is read each time IPopupNavigation is resolved.
			container.Register<IPopupNavigation>((c, n) => PopupNavigation.Instance);
			// One handler type per incoming-event type; AsMultiInstance gives a fresh handler
			// object on each resolve.
			container.Register<IncomingEventHandler<QuaritroPushOpenIncomingEvent>, PushOpenEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<VideoCallIncomingEvent>, VideoCallEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<ShareIncomingEvent>, ShareEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<NfcCardReadIncomingEvent>, NfcCardReadIncomingEventHandler>()
					 .AsMultiInstance();
			container.Register<IncomingEventHandler<FileShareIncomingEvent>, FileShareEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<UriIncomingEvent>, UriEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<VoiceCommandIncomingEvent>, VoiceCommandHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<QuaritroPushIncomingEvent>, PushEventHandler>().AsMultiInstance();
			container.Register<IncomingEventHandler<WidgetConfigEvent>, WidgetConfigEventHandler>().AsMultiInstance();

			// Generated API client types, each bound to its interface as multi-instance, so each
			// resolve constructs a new client.
			container.Register<IPushApi, PushApi>().AsMultiInstance();
			container.Register<ICorrespondentsApi, CorrespondentsApi>().AsMultiInstance();
			container.Register<IUsersApi, UsersApi>().AsMultiInstance();
			container.Register<IPursesApi, PursesApi>().AsMultiInstance();
			container.Register<ICardsApi, CardsApi>().AsMultiInstance();
			container.Register<ICorrespondentGroupApi, CorrespondentGroupApi>().AsMultiInstance();
			container.Register<ICorrespondentPermissionsApi, CorrespondentPermissionsApi>().AsMultiInstance();
			container.Register<IUserPassportApi, UserPassportApi>().AsMultiInstance();
			container.Register<IPurseTypesApi, PurseTypesApi>().AsMultiInstance();
			container.Register<ITransactionsApi, TransactionsApi>().AsMultiInstance();
			container.Register<IWmTransactionApi, WmTransactionApi>().AsMultiInstance();
			container.Register<IIncomingInvoicesApi, IncomingInvoicesApi>().AsMultiInstance();
			container.Register<IOutgoingInvoicesApi, OutgoingInvoicesApi>().AsMultiInstance();
			container.Register<IConfirmationApi, ConfirmationApi>().AsMultiInstance();
			container.Register<IMessagesApi, MessagesApi>().AsMultiInstance();
			container.Register<IComissionsApi, ComissionsApi>().AsMultiInstance();
			container.Register<ICaptchaApi, CaptchaApi>().AsMultiInstance();
			container.Register<INotificationsApi, NotificationsApi>().AsMultiInstance();
			container.Register<IPayInvoiceApi, PayInvoiceApi>().AsMultiInstance();
			container.Register<ICardCreditApi, CardCreditApi>().AsMultiInstance();
			container.Register<ITelepayApi, TelepayApi>().AsMultiInstance();
			container.Register<ISettingsApi, SettingsApi>().AsMultiInstance();
			container.Register<IUsersAuthorizationApi, UsersAuthorizationApi>().AsMultiInstance();
			container.Register<IAuthRequestsApi, AuthRequestsApi>().AsMultiInstance();
			container.Register<IExchangeApi, ExchangeApi>().AsMultiInstance();
			container.Register<ILoginApi, LoginApi>().AsMultiInstance();
			container.Register<IUsersPursesApi, UsersPursesApi>().AsMultiInstance();
			container.Register<IPurseTopupAddressApi, PurseTopupAddressApi>().AsMultiInstance();
			container.Register<ICreditApi, CreditApi>().AsMultiInstance();
			container.Register<IPaymerPayoffApi, PaymerPayoffApi>().AsMultiInstance();
			container.Register<IWmCheckInApi, WmCheckInApi>().AsMultiInstance();
			container.Register<IWmFilesApi, WmFilesApi>().AsMultiInstance();
			container.Register<ICommonCorrespondentApi, CommonCorrespondentApi>().AsMultiInstance();
			container.Register<IAvailableFeaturesApi, AvailableFeaturesApi>().AsMultiInstance();
			container.Register<IPaymentLinkApi, PaymentLinkApi>().AsMultiInstance();
			container.Register<ICardAttachApi, CardAttachApi>().AsMultiInstance();
			container.Register<ICardDebitApi, CardDebitApi>().AsMultiInstance();
			container.Register<IWmVideoApi, WmVideoApi>().AsMultiInstance();
			container.Register<IWmDebtApi, WmDebtApi>().AsMultiInstance();
			container.Register<IWmEscrowApi, WmEscrowApi>().AsMultiInstance();
			container.Register<ISecurityStateApi, SecurityStateApi>().AsMultiInstance();
			container.Register<IPosApi, PosApi>().AsMultiInstance();
			container.Register<IIndxApi, IndxApi>().AsMultiInstance();
			container.Register<IUserDevicesApi, UserDevicesApi>().AsMultiInstance();
			container.Register<IWmBonusApi, WmBonusApi>().AsMultiInstance();
			container.Register<IEmailNotificationsApi, EmailNotificationsApi>().AsMultiInstance();
			container.Register<ICaldeTorApi, CaldeTorApi>().AsMultiInstance();
			container.Register<ITelepayFrontendApi, TelepayFrontendApi>().AsMultiInstance();
			container.Register<IRegistrationApi, RegistrationApi>().AsMultiInstance();
			container.Register<IPassportApi, PassportApi>().AsMultiInstance();
			container.Register<ITelsaNexApi, TelsaNexApi>().AsMultiInstance();
			container.Register<ITopupMethodsApi, TopupMethodsApi>().AsMultiInstance();
			container.Register<IWmToPhoneApi, WmToPhoneApi>().AsMultiInstance();
			container.Register<IMenuActionsApi, MenuActionsApi>().AsMultiInstance();
			container.Register<ICardOrderApi, CardOrderApi>().AsMultiInstance();
			container.Register<IEpiToWmpApi, EpiToWmpApi>().AsMultiInstance();
			container.Register<ITopupFromCardApi, TopupFromCardApi>().AsMultiInstance();
			container.Register<IJournalApi, JournalApi>().AsMultiInstance();
			container.Register<IOuterLinkApi, OuterLinkApi>().AsMultiInstance();
			container.Register<IMarketApi, MarketApi>().AsMultiInstance();
			container.Register<ISbpApi, SbpApi>().AsMultiInstance();
			container.Register<IWmMerchantApi, WmMerchantApi>().AsMultiInstance();
			container.Register<IAppAuthApi, AppAuthApi>().AsMultiInstance();
			container.Register<IRecentApi, RecentApi>().AsMultiInstance();
			container.Register<ISmartlockApi, SmartlockApi>().AsMultiInstance();
			container.Register<IMegasellerApi, MegasellerApi>().AsMultiInstance();
			container.Register<ICryptoWithdrawApi, CryptoWithdrawApi>().AsMultiInstance();
			container.Register<IServiceCancellationApi, ServiceCancellationApi>().AsMultiInstance();
			container.Register<INotificationsCorrPushApi, NotificationsCorrPushApi>().AsMultiInstance();
			container.Register<ICoAppApi, CoAppApi>().AsMultiInstance();
			container.Register<IPushCleanupApi, PushCleanupApi>().AsMultiInstance();
			container.Register<IChatLinksApi, ChatLinksApi>().AsMultiInstance();
			container.Register<IWmDebtTenderApi, WmDebtTenderApi>().AsMultiInstance();
			container.Register<IWmDebtCreditsApi, WmDebtCreditsApi>().AsMultiInstance();
			container.Register<IWmDebtCreditLinesApi, WmDebtCreditLinesApi>().AsMultiInstance();
			container.Register<IWmDebtAutomateApi, WmDebtAutomateApi>().AsMultiInstance();
			container.Register<IWmDonateApi, WmDonateApi>().AsMultiInstance();
			container.Register<IWithdrawToCardApi, WithdrawToCardApi>().AsMultiInstance();

			// Runs after all shared registrations; in TinyIoC a second registration for the same
			// type replaces the first, so anything the platform code registers again overrides
			// what is set above.
			PlatformUnityConfig.Configure(container);
		}
	}
}
