// Stands in for the TelleTix back end's data: users, purses, transfers, invoices and messages in
// memory, seeded from seed.json (read as the app's own models). What a call creates or changes
// is what later calls read; nothing is written back to the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		public class User
		{
			public string Login { get; set; }
			public string Password { get; set; }
			public string Wmid { get; set; }
			public string Nick { get; set; }
			public int BL { get; set; }
			public int TL { get; set; }
			public DateTime RegistrationDate { get; set; }
			/// <summary>A sign-in by password asks this user for a second factor.</summary>
			public bool ConfirmLogin { get; set; }
			public List<TalvoTorWebModelsPursesPurse> Purses { get; set; } = new List<TalvoTorWebModelsPursesPurse>();
			public List<TalvoTorWebModelsPursesPseudoPurse> PseudoPurses { get; set; } = new List<TalvoTorWebModelsPursesPseudoPurse>();
			public List<TalvoTorWebModelsCardsCard> Cards { get; set; } = new List<TalvoTorWebModelsCardsCard>();
			/// <summary>Correspondents' WMIDs and the nick this user gave each (null: their own).</summary>
			public Dictionary<string, string> Correspondents { get; set; } = new Dictionary<string, string>();
			public List<TalvoTorWebModelsNotificationsNotificationModel> Notifications { get; set; } = new List<TalvoTorWebModelsNotificationsNotificationModel>();
			public TalvoTorWebModelsSettingsSettingsModel Settings { get; set; } = new TalvoTorWebModelsSettingsSettingsModel();
			public TalvoTorWebModelsSettingsCreditSettingsModel CreditSettings { get; set; } = new TalvoTorWebModelsSettingsCreditSettingsModel();
			public Dictionary<string, TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions> Permissions { get; set; } = new Dictionary<string, TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions>();
			/// <summary>When this user last set each correspondent's permissions with the contact form's switches.</summary>
			public Dictionary<string, DateTime> PermissionsSet { get; set; } = new Dictionary<string, DateTime>();
			public Dictionary<string, TalvoTorWebModelsNotificationsCorrPushSettingModel> CorrPush { get; set; } = new Dictionary<string, TalvoTorWebModelsNotificationsCorrPushSettingModel>();
			public List<TalvoTorWebModelsCorrespondentGroupGroup> Groups { get; set; } = new List<TalvoTorWebModelsCorrespondentGroupGroup>();
			public TalvoTorWebModelsEmailNotificationsEmailNotificationsModel EmailNotifications { get; set; } = new TalvoTorWebModelsEmailNotificationsEmailNotificationsModel();
			/// <summary>The user's own passport: its level and whether a photo ID is on file.</summary>
			public TalvoTorWebModelsPassportPassportModel Passport { get; set; } = new TalvoTorWebModelsPassportPassportModel { Passport = TalvoTorWebModelsPassportPassportModel.PassportEnum.NUMBER_100 };
			/// <summary>The last formal passport request, waiting for the back office.</summary>
			public TalvoTorWebModelsPassportRequestFormalPassportModel FormalPassportRequest { get; set; }
			/// <summary>The devices' push registration ids, the check-in points they sent and their last check-in settings.</summary>
			public List<TalvoTorWebModelsPushAddRegistrationIdModel> PushRegIds { get; set; } = new List<TalvoTorWebModelsPushAddRegistrationIdModel>();
			public List<TalvoTorWebModelsWmCheckInCheckPoint> CheckPoints { get; set; } = new List<TalvoTorWebModelsWmCheckInCheckPoint>();
			public TalvoTorWebModelsWmCheckInSetClientSettingsModel CheckInSettings { get; set; }
			/// <summary>The user's files and folders (ParentId "root" at the top; files sent to the user sit in "incoming", copies of those the user sent in "outgoing"), the event groups the user is in and the events read.</summary>
			public List<TalvoTorWebModelsWmFilesFolderContentModel> Files { get; set; } = new List<TalvoTorWebModelsWmFilesFolderContentModel>();
			public List<TalvoTorWebModelsCaldeTorGroupViewModel> EventGroups { get; set; } = new List<TalvoTorWebModelsCaldeTorGroupViewModel>();
			public HashSet<int> EventsRead { get; set; } = new HashSet<int>();
			/// <summary>The chats this user's history was cleared of, for the app to drop what it cached.</summary>
			public List<TalvoTorWebModelsRecentRemoveItemInfoModel> Removed { get; set; } = new List<TalvoTorWebModelsRecentRemoveItemInfoModel>();
		}

		/// <summary>A transfer from one purse to another; an invoice's payment names the invoice.</summary>
		public class Transfer
		{
			public long Id { get; set; }
			public string From { get; set; }
			public string To { get; set; }
			public decimal Amount { get; set; }
			public string Notes { get; set; }
			public DateTime Date { get; set; }
			public long InvoiceId { get; set; }
			/// <summary>What the receiving purse got when it differs from Amount (an exchange); else 0.</summary>
			public decimal Received { get; set; }
			public decimal FromBalance { get; set; }
			public decimal ToBalance { get; set; }
		}

		/// <summary>An invoice that Issuer sends Payer, to be paid into Issuer's Purse.</summary>
		public class Bill
		{
			public long Id { get; set; }
			public string Issuer { get; set; }
			public string Purse { get; set; }
			public string Payer { get; set; }
			public decimal Amount { get; set; }
			public string Description { get; set; }
			public string Address { get; set; }
			/// <summary>The days it may be paid in, the payment's protection days and the issuer's order number, as issued (0 when not given).</summary>
			public int TimeLive { get; set; }
			public int ProtectionPeriod { get; set; }
			public long StoreOrderId { get; set; }
			public DateTime IssueDate { get; set; }
			public DateTime? PayDate { get; set; }
			public int State { get; set; }
			public long TransId { get; set; }
		}

		public class Message
		{
			public long Id { get; set; }
			public string From { get; set; }
			public string To { get; set; }
			public string Text { get; set; }
			public string Subject { get; set; }
			public DateTime Date { get; set; }
			public bool Read { get; set; }
			/// <summary>A file sent in the chat: each side's copy of it by WMID (the subject names the viewer's).</summary>
			public Dictionary<string, string> Files { get; set; }
			/// <summary>The sides (WMIDs) whose chat was cleared of the message.</summary>
			public HashSet<string> ClearedFor { get; set; } = new HashSet<string>();
		}

		/// <summary>A started operation (a transfer or an invoice's payment) waiting to be completed.</summary>
		public class Operation
		{
			public string Wmid { get; set; }
			public string From { get; set; }
			public string To { get; set; }
			public decimal Amount { get; set; }
			public string Notes { get; set; }
			public long InvoiceId { get; set; }
			public decimal Received { get; set; }
		}

		public List<User> Users { get; set; } = new List<User>();
		public List<Transfer> Transactions { get; set; } = new List<Transfer>();
		public List<Bill> Invoices { get; set; } = new List<Bill>();
		public List<Message> Messages { get; set; } = new List<Message>();
		/// <summary>The events feed, newest last, and the call rooms' states (calling, accepted, rejected or finished).</summary>
		public List<TalvoTorWebModelsCaldeTorFeedItemModel> Feed { get; set; } = new List<TalvoTorWebModelsCaldeTorFeedItemModel>();
		/// <summary>The comments of the events, oldest first.</summary>
		public List<TalvoTorWebModelsCaldeTorDiscussDataViewModel> Comments { get; set; } = new List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>();
		public Dictionary<string, string> Rooms { get; } = new Dictionary<string, string>();
		/// <summary>The call rooms' sides by room id: who called whom.</summary>
		public Dictionary<string, (string Caller, string Called)> RoomSides { get; } = new Dictionary<string, (string, string)>();
		/// <summary>The calls' pushes the service sends (none goes out, each is written to the log), oldest first: to whom, and the event's data.</summary>
		public List<(string To, string JsonData)> Pushes { get; } = new List<(string, string)>();
		/// <summary>Exchange rates by the purse letters of the pair, "ZR": how many R one Z buys.</summary>
		public Dictionary<string, double> Rates { get; set; } = new Dictionary<string, double>();
		public Dictionary<string, TalvoTorWebModelsPurseActionsMenuActionsModel> Menus { get; set; } = new Dictionary<string, TalvoTorWebModelsPurseActionsMenuActionsModel>();
		public TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel Features { get; set; } = new TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel();
		public List<TalvoTorWebModelsPurseTypesPurseType> PurseTypes { get; set; } = new List<TalvoTorWebModelsPurseTypesPurseType>();

		[JsonIgnore]
		public Dictionary<Guid, TalvoTorWebModelsConfirmationConfirmationInitiateResult> Confirmations { get; } = new Dictionary<Guid, TalvoTorWebModelsConfirmationConfirmationInitiateResult>();

		/// <summary>A signed-in device: its tokens, as the user's devices list shows it.</summary>
		public class Session
		{
			public long Id { get; set; }
			public string Wmid { get; set; }
			public string Token { get; set; }
			public string RefreshToken { get; set; }
			public DateTime Created { get; set; }
			public DateTime LastActive { get; set; }
		}

		/// <summary>Registrations under way: the phone, the code sent to it, whether it was confirmed.</summary>
		[JsonIgnore]
		public Dictionary<Guid, (string Phone, string Code, bool Confirmed)> Registrations { get; } = new Dictionary<Guid, (string, string, bool)>();

		/// <summary>One-time sign-in tokens shown as a QR code, and whose devices they sign in.</summary>
		[JsonIgnore]
		public List<(TalvoTorWebModelsUserDevicesQrTokenModel Token, string Wmid)> QrTokens { get; } = new List<(TalvoTorWebModelsUserDevicesQrTokenModel, string)>();

		[JsonIgnore]
		public List<Session> Sessions { get; } = new List<Session>();
		readonly Dictionary<Guid, Operation> _operations = new Dictionary<Guid, Operation>();
		long _lastId;

		public static Store Load(string file)
		{
			var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(file));
			store._lastId = store.Transactions.Select(t => t.Id + 1).Concat(store.Invoices.Select(i => i.Id))
				.Concat(store.Messages.Select(m => m.Id)).Concat(store.Users.SelectMany(u => u.Purses).Select(p => (long)p.Id))
				.DefaultIfEmpty(0).Max();
			return store;
		}

		public long NextId() => ++_lastId;

		public Session SessionOfToken(string token) => Sessions.FirstOrDefault(x => x.Token == token);

		public User FindUser(string wmid) => Users.FirstOrDefault(u => u.Wmid == wmid);

		/// <summary>
		/// The users whose login or WMID is given, with that password; refused as the sign-in
		/// service refuses a wrong pair. An account without a password (a service's) signs in by none.
		/// </summary>
		public List<User> SignIn(string login, string password)
		{
			var users = Users.Where(u => u.Password != null && (u.Login == login || u.Wmid == login) && u.Password == password).ToList();
			if (users.Count == 0)
				throw new Refusal(400, "Invalid login or password");
			return users;
		}

		public TalvoTorWebModelsLoginTokensResult NewTokens(string wmid)
		{
			var session = new Session { Id = NextId(), Wmid = wmid, Created = DateTime.UtcNow };
			Sessions.Add(session);
			return Renew(session);
		}

		TalvoTorWebModelsLoginTokensResult Renew(Session session)
		{
			session.Token = Guid.NewGuid().ToString("N");
			session.RefreshToken = Guid.NewGuid().ToString("N");
			session.LastActive = DateTime.UtcNow;
			return new TalvoTorWebModelsLoginTokensResult(session.Token, session.RefreshToken);
		}

		public TalvoTorWebModelsLoginTokensResult Refresh(string refreshToken) =>
			Renew(Sessions.FirstOrDefault(x => refreshToken != null && x.RefreshToken == refreshToken) ?? throw new Refusal(401, "Sign-in required"));

		public (User Owner, TalvoTorWebModelsPursesPurse Purse) FindPurse(string name)
		{
			var owner = Users.FirstOrDefault(u => u.Purses.Any(p => p.PurseName == name));
			return (owner, owner?.Purses.First(p => p.PurseName == name));
		}

		public string OwnerOf(string purse) => FindPurse(purse).Owner?.Wmid;

		/// <summary>
		/// Checks a transfer the user starts from one of its purses and keeps it until completed;
		/// an exchange (received given) goes between two of the user's purses of different types.
		/// </summary>
		public Guid Initiate(User user, string from, string to, decimal amount, string notes, long invoiceId = 0, decimal received = 0)
		{
			var source = user.Purses.FirstOrDefault(p => p.PurseName == from) ?? throw new Refusal(400, "The purse is not yours");
			var target = FindPurse(to).Purse ?? throw new Refusal(404, "No such purse");
			if (received == 0 ? source.Type != target.Type || source == target : source.Type == target.Type || !user.Purses.Contains(target))
				throw new Refusal(400, received == 0 ? "Money goes only to another purse of the same type" : "An exchange goes between two of your purses of different types");
			if (amount <= 0 || amount > source.Amount)
				throw new Refusal(400, "Not enough money in the purse");
			var id = Guid.NewGuid();
			_operations[id] = new Operation { Wmid = user.Wmid, From = from, To = to, Amount = amount, Notes = notes, InvoiceId = invoiceId, Received = received };
			return id;
		}

		/// <summary>
		/// How many units of the purse letter to one unit of from buys; refused for a pair with no rate.
		/// </summary>
		public double Rate(string from, string to) => Rates.TryGetValue(from + to, out var r) ? r
			: Rates.TryGetValue(to + from, out r) ? 1 / r : throw new Refusal(404, "No exchange between these purses");

		public Operation GetOperation(User user, Guid id) =>
			_operations.TryGetValue(id, out var op) && op.Wmid == user.Wmid ? op : throw new Refusal(404, "No such operation");

		/// <summary>
		/// Moves the money of a started operation; the outgoing side's transaction is the answer
		/// (the incoming side's is the next id).
		/// </summary>
		public Transfer Complete(User user, Guid id)
		{
			var op = GetOperation(user, id);
			var source = FindPurse(op.From).Purse;
			var target = FindPurse(op.To).Purse;
			if (op.Amount > source.Amount)
				throw new Refusal(400, "Not enough money in the purse");
			_operations.Remove(id);
			source.Amount -= op.Amount;
			target.Amount += op.Received != 0 ? op.Received : op.Amount;
			var t = new Transfer
			{
				Id = NextId(), From = op.From, To = op.To, Amount = op.Amount, Notes = op.Notes, Date = DateTime.UtcNow,
				InvoiceId = op.InvoiceId, Received = op.Received, FromBalance = source.Amount, ToBalance = target.Amount,
			};
			NextId();
			Transactions.Add(t);
			return t;
		}

		/// <summary>
		/// Sends the money of a transaction the user received back to its sender.
		/// </summary>
		public Transfer Return(User user, long id)
		{
			var t = Transactions.FirstOrDefault(x => x.Id + 1 == id && OwnerOf(x.To) == user.Wmid) ?? throw new Refusal(404, "No such incoming transaction");
			return Complete(user, Initiate(user, t.To, t.From, t.Amount, $"Return of transaction {t.Id}"));
		}

		/// <summary>
		/// The user's transactions, newest first: one per side the user is on.
		/// </summary>
		public IEnumerable<TalvoTorWebModelsTransactionsTransaction> History(User user)
		{
			var mine = user.Purses.Select(p => p.PurseName).ToHashSet();
			foreach (var t in Transactions.OrderByDescending(t => t.Date).ThenByDescending(t => t.Id))
			{
				if (mine.Contains(t.To))
					yield return View(t, true);
				if (mine.Contains(t.From))
					yield return View(t, false);
			}
		}

		TalvoTorWebModelsTransactionsTransaction View(Transfer t, bool income)
		{
			var corr = FindUser(OwnerOf(income ? t.From : t.To));
			return Protected(t, income, Credited(t, income, new TalvoTorWebModelsTransactionsTransaction
			{
				Id = income ? t.Id + 1 : t.Id,
				State = (TalvoTorWebModelsTransactionsTransaction.StateEnum)(income ? 11 : 4),
				Amount = income && t.Received != 0 ? t.Received : t.Amount,
				Balance = income ? t.ToBalance : t.FromBalance,
				Purse = income ? t.To : t.From,
				CorrPurse = income ? t.From : t.To,
				CorrWmid = corr?.Wmid,
				CorrNick = corr?.Nick,
				CreateDate = t.Date,
				UpdateDate = t.Date,
				UpdateStamp = t.Date.Ticks,
				InvoiceId = t.InvoiceId,
				Purpose = t.Notes,
				IsIncome = income,
				IsCopyable = !income,
				IsBackSendable = income,
			}));
		}

		public TalvoTorWebModelsInvoice View(Bill b, bool incoming)
		{
			var corr = FindUser(incoming ? b.Issuer : b.Payer);
			return new TalvoTorWebModelsInvoice
			{
				Id = b.Id,
				State = (TalvoTorWebModelsInvoice.StateEnum)b.State,
				StateDescription = new[] { "Not paid", "Paid", "Rejected" }[b.State],
				IssueDate = b.IssueDate,
				PayDate = b.PayDate,
				TransId = b.TransId,
				Amount = b.Amount,
				Address = b.Address,
				Description = b.Description,
				TimeLive = b.TimeLive,
				TimeLiveDays = b.TimeLive > 0 ? $"{b.TimeLive} days" : null,
				ProtectionPeriod = b.ProtectionPeriod,
				ProtectionPeriodDays = b.ProtectionPeriod > 0 ? $"{b.ProtectionPeriod} days" : null,
				StoreOrderId = b.StoreOrderId,
				IssuerPurse = b.Purse,
				CorrWmid = corr?.Wmid,
				CorrNick = corr?.Nick,
				UpdateStamp = (b.PayDate ?? b.IssueDate).Ticks,
			};
		}

		public IEnumerable<TalvoTorWebModelsInvoice> Bills(User user, bool incoming) => Invoices
			.Where(b => (incoming ? b.Payer : b.Issuer) == user.Wmid)
			.OrderByDescending(b => b.IssueDate).Select(b => View(b, incoming));

		public TalvoTorWebModelsMessagesMessage View(Message m, User viewer)
		{
			var income = m.To == viewer.Wmid;
			var corr = FindUser(income ? m.From : m.To);
			return new TalvoTorWebModelsMessagesMessage
			{
				Id = m.Id,
				CorrWmid = corr?.Wmid,
				CorrNick = corr?.Nick,
				SentDate = m.Date,
				Text = m.Text,
				HtmlUnsafeText = m.Text,
				Subject = m.Files != null ? string.Format(m.Subject, m.Files[viewer.Wmid]) : m.Subject,
				IsAuth = m.Subject == AuthRequestSubject,
				IsIncome = income,
				IsNew = income && !m.Read,
				IsActive = !Answered.Contains(m.Id),
				IsEditable = !income,
			};
		}

		/// <summary>The messages the user sent or received that the user's chats were not cleared of.</summary>
		public IEnumerable<Message> MessagesOf(User user) => Messages.Where(m => (m.From == user.Wmid || m.To == user.Wmid) && !m.ClearedFor.Contains(user.Wmid));

		/// <summary>The messages between the user and a correspondent, oldest first.</summary>
		public IEnumerable<Message> Chat(User user, string wmid) => MessagesOf(user)
			.Where(m => m.From == wmid || m.To == wmid)
			.OrderBy(m => m.Id);

		/// <summary>Clears the messages from the chats of the sides given; a message cleared from both is gone.</summary>
		public void Clear(IEnumerable<Message> which, params string[] sides)
		{
			foreach (var m in which.ToList())
				m.ClearedFor.UnionWith(sides);
			Messages.RemoveAll(m => m.ClearedFor.Contains(m.From) && m.ClearedFor.Contains(m.To));
		}

		public TalvoTorWebModelsNotificationsNotificationsModel Counters(User user) => new TalvoTorWebModelsNotificationsNotificationsModel
		{
			MessagesV2 = MessagesOf(user).Count(m => m.To == user.Wmid && !m.Read),
			IncomingInvoices = Invoices.Count(b => b.Payer == user.Wmid && b.State == 0),
			Notifications = user.Notifications.Count(n => n.IsNew),
		};
	}
}
