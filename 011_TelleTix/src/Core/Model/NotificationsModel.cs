/*
 * Holds the badge counters for the current user and one summed count for the other logged-in
 * users. Counts arrive from messaging-center pushes and from polls started by
 * ScheduleUpdateNotifications. Both routes pass through OnCountersUpdate, which stores each user's
 * total in Counters and then fills either the current-user properties or OtherUser. Bind ties
 * collection counts on the user model to properties and derives totals from property changes,
 * including the badge value. Instances come from Create, which calls Init to set _user before any
 * binding or polling; Clear stops WmSignal and drops the subscriptions.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Core.Push;
using App.Core.Security;
using Api.Core;
using DynamicData;
using DynamicData.Aggregation;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Newtonsoft.Json;
using TelleTix.Core.Push.EventHandlers;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.Push;
using TalvoTor.Api.Core.WmDebt;
using Xamarin.Forms;
using Api.Core.Exceptions;
using Api.Core.Requests;
using TelleTix.Core.Ioc;
using App.Extensions;
using TalvoTor.Api.Extensions;
using Device = Xamarin.Forms.Device;

namespace TelleTix.Core.Model
{
	public class NotificationsModel : TelleTix.Models.NotificationsModelBase
	{
		private readonly UserManager _um;
		private readonly IDevicePlatform _device;
		private readonly IMessagingCenter _mc;
		/// <summary>
		/// Created in Init; the factory reads _user at first access, and ExecutionAndPublication
		/// makes concurrent first accesses share one instance.
		/// </summary>
		private Lazy<WmSignalNotificationSource> _wmSignal;
		private int _wmDebtMyLoans;
		private int _wmDebtPendingIncomeCreditLines;
		private int _wmDebtPendingLoanRequests;
		private int _wmDebt;
		private int _megasellerCoupons;
		private static readonly TimeSpan OtherUserUpdatePeriod = TimeSpan.FromSeconds(10);
		/// <summary>
		/// Static, so only the first Init in the process delays Bind; every later instance binds at
		/// once.
		/// </summary>
		private static bool _firstLoad = true;

		private int _events;
		private QuaritroUserModel _user;


		private NotificationCounterExcludes _notificationCounterExcludes;
		/// <summary>
		/// Returns 0 when the excludes value has the flag set, otherwise x unchanged.
		/// </summary>
		public int GetIfFlagged(NotificationCounterExcludes flag, int x)
			=> NotificationCounterExcludes.HasFlag(flag) ? 0 : x;

		public WmSignalNotificationSource WmSignal => _wmSignal.Value;

		public static NotificationsModel Create(QuaritroUserModel user, bool background = false)
		{
			// Resolving through the container supplies the constructor dependencies; Init must
			// follow, or _user stays null.
			var item = Resolver.Resolve<NotificationsModel>();
			item.Init(user, background);
			return item;
		}

		private int _messages;
		private int _notifications;
		private int _customerBills;
		private int _caldeTorGroups;
		private int _caldeTorNotifications;
		private int _transactions;
		private int _totalTransactions;
		private int _inIvoices;
		private int _totalInIvoices;
		private int _totalOutInvoices;
		private int _totalInvoices;
		private int _outIvoices;
		private int _otherUser;

		/// <summary>
		/// Per-user totals, keyed by user name, written by both push handlers and poll results.
		/// </summary>
		public readonly ConcurrentDictionary<string, int> Counters = new ConcurrentDictionary<string, int>();
		private DateTime _otherUserUpdateTime = DateTime.MinValue;

		public NotificationsModel(UserManager um, IDevicePlatform device, IMessagingCenter mc,
			QuaritroClientSettings sett) : base(device)
		{
			_um = um;
			_device = device;
			_mc = mc;
			NotificationCounterExcludes = sett.NotificationCounterExcludes;

			// These message names and type pairs must match the ones Clear unsubscribes with.
			_mc.Subscribe<CountersMessagingCenterPushNotificationHandler, Push.Counters>(
				this,
				"WmCountersUpdate",
				(h, c) => { OnCountersUpdate(c); });

			_mc.Subscribe<TotalCountersMessagingCenterPushNotificationHandler, UserTotalCounter>(
				this,
				"UserTotalCounterEvent",
				(h, c) => { OnTotalCounterUpdate(c); });
		}


		private void Bind()
		{
			// Each derived total is recomputed whenever one of its source properties raises a
			// change.
			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(Transactions))
				.Select(x => x.Transactions).Subscribe(x => { TotalTransactions = x; });

			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(OutInvoices))
				.Select(x => x.OutInvoices).Subscribe(x => { TotalOutInvoices = x; });

			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(InInvoices))
				.Select(x => x.InInvoices).Subscribe(x => { TotalInInvoices = x; });

			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(TotalOutInvoices),
					nameof(TotalInInvoices))
				.Select(x => x.TotalOutInvoices + x.TotalInInvoices).Subscribe(x => { TotalInvoices = x; });

			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(CaldeTorGroups),
					nameof(CaldeTorNotifications))
				.Select(x => x.CaldeTorGroups + x.CaldeTorNotifications).Subscribe(x => { Events = x; });

			this.MyWhenAnyPropertyChanged<NotificationsModel>(nameof(WmDebtMyLoans),
					nameof(WmDebtPendingIncomeCreditLines),
					nameof(WmDebtPendingLoanRequests))
				.Select(x => x.WmDebtMyLoans + x.WmDebtPendingIncomeCreditLines + x.WmDebtPendingLoanRequests)
				.Subscribe(x => { WmDebt = x; });

			// Only these four feed the badge. Example: TotalInvoices 2, TotalTransactions 1,
			// Messages 3 and Notifications 0 give UpdateBagde(6).
			this.MyWhenAnyPropertyChanged<NotificationsModel>(
					nameof(TotalInvoices),
					nameof(TotalTransactions),
					nameof(Messages),
					nameof(Notifications))
				.Select(x => x.TotalInvoices + x.TotalTransactions + x.Messages + x.Notifications)
				.Subscribe(x => base.UpdateBagde(x));


			_user.CustomerBills
				.Connect(this)
				.Count()
				.MyBindTo(this, x => x.CustomerBills);

			_user.Megaseller.ActiveCoupons
				.Connect()
				.Count()
				.MyBindTo(this, x => x.MegasellerCoupons);

			_user.WmDebt.ActiveLoans
				.Connect()
				.Count()
				.MyBindTo(this, x => x.WmDebtMyLoans);

			_user.WmDebt.PendingIncomeCreditLines
				.Connect()
				.Count()
				.MyBindTo(this, x => x.WmDebtPendingIncomeCreditLines);

			_user.WmDebt.PendingLoanRequests
				.Connect()
				.Count()
				.MyBindTo(this, x => x.WmDebtPendingLoanRequests);

			// Hidden groups are dropped. A group counts its NewEvents if it has any, otherwise 1
			// if it has new discussions, otherwise 0. Example: groups (3 events), (0 events, 5
			// discussions) and (0, 0) sum to 4.
			_user.CaldeTor.Groups
				.Connect(this)
				.Filter(x => !x.PanelInvisible())
				.Transform(x => x.NewEvents > 0 ? x.NewEvents : x.NewDiscussions > 0 ? 1 : 0)
				.Sum()
				.MyBindTo(this, x => x.CaldeTorGroups);
		}
		
		public int WmDebtMyLoans
		{
			get => _wmDebtMyLoans;
			set => SetProperty(ref _wmDebtMyLoans, value);
		}

		public int WmDebtPendingIncomeCreditLines
		{
			get => _wmDebtPendingIncomeCreditLines;
			set => SetProperty(ref _wmDebtPendingIncomeCreditLines, value);
		}

		public int WmDebtPendingLoanRequests
		{
			get => _wmDebtPendingLoanRequests;
			set => SetProperty(ref _wmDebtPendingLoanRequests, value);
		}

		public int WmDebt
		{
			get => _wmDebt;
			set => SetProperty(ref _wmDebt, value);
		}

		public int MegasellerCoupons
		{
			get => _megasellerCoupons;
			set => SetProperty(ref _megasellerCoupons, value);
		}

		private async Task UpdateCoupons()
		{
			try
			{
				// Any load failure is swallowed.
				await _user.Megaseller.Coupons.Load().ConfigureAwait(false);
			}
			catch (Exception)
			{
				// ignored
			}
		}

		public int Events
		{
			get => _events;
			set => SetProperty(ref _events, value);
		}

		public override async void Reset(int type, object param = null)
		{
			// Each type code clears one counter. Codes 120 and 110 subtract param from the counter
			// and clamp at 0. A null or 0 param zeroes the counter. Example: CustomerBills 5 with
			// param 2 gives 3; with param 7 it gives 0. Any other code throws.
			switch (type)
			{
				case 101:
					Messages = 0;
					break;
				case 102:
					Transactions = 0;
					break;
				case 103:
					OutInvoices = 0;
					break;
				case 104:
					InInvoices = 0;
					break;
				case 120:
				{
					// param must be a boxed int or null; any other type throws
					// InvalidCastException.
					var count = (int)(param ?? 0);
					var nv = count == 0 ? 0 : CustomerBills - count;
					CustomerBills = nv >= 0 ? nv : 0;
					await UpdateCustomerBills().ConfigureAwait(false);
					break;
				}
				case 130:
				{
					// The counter only changes when param is given, but the groups are reloaded
					// either way, and the Sum binding then sets the value again.
					if (param != null)
					{
						var v = (int)param;
						var nv = v == 0 ? 0 : CaldeTorGroups - v;
						CaldeTorGroups = nv >= 0 ? nv : 0;
					}

					await UpdateCaldeTorGroups(ApiRequestMode.WhenFailedIfNoCache).ConfigureAwait(false);
					break;
				}
				case 131:
				{
					CaldeTorNotifications = 0;
					// The counter reads 0 for two seconds before fresh stats are requested.
					await Task.Delay(2000);
					await UpdateCaldeTorNotifications(ApiRequestMode.WhenFailedIfNoCache).ConfigureAwait(false);
					break;
				}
				case 110:
				{
					var count = (int)(param ?? 0);
					var nv = count == 0 ? 0 : Notifications - count;
					Notifications = nv >= 0 ? nv : 0;
					break;
				}
				default:
					throw new ArgumentOutOfRangeException(nameof(type), type, null);
			}
		}

		public void ClearUserCounter(string wmid)
		{
			// Sends a zero count through OnTotalCounterUpdate: for the current user all detailed
			// counters clear; for anyone else OtherUser is recomputed.
			var s = new UserTotalCounter(wmid, 0);
			OnTotalCounterUpdate(s);
		}

		public void ScheduleUpdateNotifications()
		{
			BackgroundWork.TryEnqueue(UpdateNotifications, 1000);
		}

		private async Task UpdateNotifications()
		{
			// The list of logged-in users is read before the awaits, so users who log in during
			// the poll wait for the next run.
			var users = _um.LoggedWmids;

			// These run concurrently. Each one handles its own errors, so one failure doesn't end
			// the others.
			await Task.WhenAll(
					UpdateNotifications(_user),
					UpdateCustomerBills(),
					UpdateCaldeTorGroups(),
					UpdateWmDebt(),
					UpdateCaldeTorNotifications()
				)
				.ConfigureAwait(false);

			// Other users are polled at most once every ten seconds. Example: after a poll at
			// 12:00:00, a call at 12:00:06 returns here. The time is stamped before the loop
			// starts.
			if (DateTime.UtcNow.Subtract(_otherUserUpdateTime) < OtherUserUpdatePeriod) return;
			_otherUserUpdateTime = DateTime.UtcNow;
			foreach (var user in users.Where(x => x != _user.UserName))
			{
				var data = _um.GetUser(user);
				// Other users are queried one after another, each wrapped in a
				// BackgroundUserModel.
				await UpdateNotifications(new BackgroundUserModel(data)).ConfigureAwait(false);
			}
		}

		private async Task UpdateNotifications(UserModel user)
		{
			try
			{
				var serverNot = await user
					.Execute<TalvoTorWebModelsNotificationsNotificationsModel,
						INotificationsApi>(new GetNotificationCountersRequest())
					.ConfigureAwait(false);

				// A null response leaves every counter unchanged; only ApiCallException is caught.
				if (serverNot == null) return;
				var notifications = new Push.Counters(user.UserName, serverNot);
				OnCountersUpdate(notifications);
			}
			catch (ApiCallException)
			{
				// ignored
			}
		}

		private void Init(QuaritroUserModel user, bool background)
		{
			_wmSignal = new Lazy<WmSignalNotificationSource>(() => new WmSignalNotificationSource(_user, _device),
				LazyThreadSafetyMode.ExecutionAndPublication);
			_user = user;
			if (_firstLoad)
			{
				_firstLoad = false;
				// The first Init binds on the thread pool after one second; later Inits bind at
				// once.
				ThreadPool.QueueUserWorkItem(async s =>
				{
					await Task.Delay(1000).ConfigureAwait(false);
					Bind();
				});
			}
			else
			{
				Bind();
			}

			// Background instances skip the initial poll.
			if (!background)
				ScheduleUpdateNotifications();
		}

		private async Task UpdateCustomerBills()
		{
			try
			{
				await _user.CustomerBills.Load().ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private async Task UpdateCaldeTorGroups(ApiRequestMode m = ApiRequestMode.WhenFailedIfNoCache)
		{
			try
			{
				await _user.CaldeTor.Groups.Load(m).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private async Task UpdateWmDebt(ApiRequestMode m = ApiRequestMode.WhenFailedIfNoCache)
		{
			// Starts three background loads and returns without waiting for them to finish.
			_user.WmDebt.GetCreditLines(CreditOperationTypes.To, CreditLineStates.All)
				.StartBackgroundLoad();
			_user.WmDebt.GetMyLoansItem(CreditOperationTypes.To, true)
				.StartBackgroundLoad();
			_user.WmDebt.GetTenders(CreditOperationTypes.To)
				.StartBackgroundLoad();
		}

		private async Task UpdateCaldeTorNotifications(ApiRequestMode m = ApiRequestMode.WhenFailedIfNoCache)
		{
			try
			{
				var e = await _user.CaldeTor.NotificationStats.Get(m).ConfigureAwait(false);
				if (e == null) return;
				// Null stats leave the previous value in place.
				CaldeTorNotifications = e.GetTotal();
			}
			catch (Exception)
			{
			}
		}

		private void OnTotalCounterUpdate(UserTotalCounter c)
		{
			Counters[c.Wmid] = c.Count;

			if (IsCurrentUser(c.Wmid))
			{
				// For the current user, a non-zero total push leaves the detailed counters as they
				// are; only a zero total clears them.
				if (c.Count == 0) SetCurrentUserCounters(null);
			}
			else
			{
				SetOtherUserCounters();
			}
		}

		private bool IsCurrentUser(string wmid)
		{
			return wmid == _user.UserName;
		}

		private void OnCountersUpdate(Push.Counters c)
		{
			Counters[c.User] = c.GetTotal();

			// Counters is updated first, so SetOtherUserCounters always sees the new total.
			if (IsCurrentUser(c.User))
			{
				SetCurrentUserCounters(c);
			}
			else
			{
				SetOtherUserCounters();
			}
		}

		private void SetCurrentUserCounters(Push.Counters c)
		{
			// A null c (the clear path) sets every counter to 0, and the Bind subscriptions
			// recompute the badge from them.
			Messages = c?.MessagesV2 ?? 0;
			OutInvoices = c?.OutInvoices ?? 0;
			InInvoices = c?.InInvoices ?? 0;
			Transactions = c?.Transactions ?? 0;

			// Only Android, iOS and UWP keep the server's notification count; other platforms
			// always show 0.
			if (Device.RuntimePlatform == Device.Android
			    || Device.RuntimePlatform == Device.iOS
			    || Device.RuntimePlatform == Device.UWP
			)
			{
				Notifications = c?.Notifications ?? 0;
			}
			else
			{
				Notifications = 0;
			}

			if (c != null && c.GetTotal() == 0) base.UpdateBagde(0);
		}

		private void SetOtherUserCounters()
		{
			// Example: Counters {current: 4, a: 2, b: 3} gives OtherUser 5.
			OtherUser = Counters.Where(x => x.Key != _user.UserName).Sum(x => x.Value);
		}

		public NotificationCounterExcludes NotificationCounterExcludes
		{
			get => _notificationCounterExcludes;
			set => SetProperty(ref _notificationCounterExcludes, value);
		}

		public int Messages
		{
			get => _messages;
			set => SetProperty(ref _messages, value);
		}

		public int Notifications
		{
			get => _notifications;
			set => SetProperty(ref _notifications, value);
		}

		public int CustomerBills
		{
			get => _customerBills;
			set => SetProperty(ref _customerBills, value);
		}

		public int CaldeTorGroups
		{
			get => _caldeTorGroups;
			set => SetProperty(ref _caldeTorGroups, value);
		}

		public int CaldeTorNotifications
		{
			get => _caldeTorNotifications;
			set => SetProperty(ref _caldeTorNotifications, value);
		}

		public int Transactions
		{
			get => _transactions;
			set => SetProperty(ref _transactions, value);
		}

		public int TotalTransactions
		{
			get => _totalTransactions;
			set => SetProperty(ref _totalTransactions, value);
		}

		public int InInvoices
		{
			get => _inIvoices;
			set => SetProperty(ref _inIvoices, value);
		}

		public int TotalInInvoices
		{
			get => _totalInIvoices;
			set => SetProperty(ref _totalInIvoices, value);
		}

		public int TotalOutInvoices
		{
			get => _totalOutInvoices;
			set => SetProperty(ref _totalOutInvoices, value);
		}

		public int TotalInvoices
		{
			get => _totalInvoices;
			set => SetProperty(ref _totalInvoices, value);
		}

		public int OutInvoices
		{
			get => _outIvoices;
			set => SetProperty(ref _outIvoices, value);
		}

		public int OtherUser
		{
			get => _otherUser;
			set => SetProperty(ref _otherUser, value);
		}


		public void Clear()
		{
			// Reading WmSignal here creates the source if it has not been used yet, and then stops
			// it.
			WmSignal.Stop();

			_mc.Unsubscribe<CountersMessagingCenterPushNotificationHandler, Push.Counters>(this,
				"WmCountersUpdate");
			_mc.Unsubscribe<TotalCountersMessagingCenterPushNotificationHandler, UserTotalCounter>(this,
				"UserTotalCounterEvent");
		}
	}
}
