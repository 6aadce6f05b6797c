/*
 * Desktop messages screen that keeps a list of recent conversations beside one open chat pane.
 * ChangeCurrentChat swaps the open Chat view model. It also moves this list's subscriptions from
 * the old correspondent's history model to the new one and re-marks the selected rows. History
 * events flow back into the list: added messages become fresh rows through AddMessages, and read
 * events refresh the new-message flags. LoadData picks a chat to open on load: the single new
 * incoming message, the preset DataSource, or the correspondent with the newest activity. View
 * appearing and disappearing and quote requests are passed on to the open chat.
 */
#nullable enable

using App.Core.Model;
using App.Extensions;
using App.Utils;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Pages;
using TelleTix.Core.Chat;
using TelleTix.Core.Ioc;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using Resx;
using TelleTix.Views.Messages.Desktop;
using System.Collections.Generic;

namespace TelleTix.ViewModels.Messages
{
	[RegisterViewAttribite(typeof(TelleTix.Views.Messages.Desktop.DesktopIndex))]
	public class DesktopIndex : RecentListBase<DesktopIndexListItem>, ICanQuote
	{
		/// <summary>
		/// The wrapped handlers are kept so the same delegate instances can be removed from the old
		/// history model when the chat changes; a freshly wrapped delegate would not match and the
		/// old one would stay attached.
		/// </summary>
		private EventHandler<HistoryAddedEA>? _onHistoryOnOnAddedFn;
		private EventHandler<HistoryReadEA>? _onHistoryOnOnReadFn;

		public DesktopIndex(AppModel model, QuaritroUserModel user) : base(model, user)
		{

		}

		Chat? currentChat = null!;

		public Chat? CurrentChat
		{
			get => currentChat;
			private set => SetProperty(ref currentChat, value);
		}

		public ChatInitDataSource? DataSource { get; set; }

		/// <summary>
		/// Does nothing when the requested Wmid matches the open chat's, so reopening the same
		/// correspondent keeps the existing chat view model and its state.
		/// </summary>
		public async Task ChangeCurrentChat(ChatInitDataSource ds, bool clearSearch = false)
		{
			if (CurrentChat?.DataSource.Wmid != ds.Wmid)
			{
				if (CurrentChat != null)
				{
					// The old chat is notified and its history model loses both handlers, so
					// events for that correspondent stop reaching this list.
					CurrentChat.OnViewDisappearing();
					var m = _user.Chats.GetHistoryModel(CurrentChat?.DataSource.Wmid);
					m.OnAdded -= _onHistoryOnOnAddedFn;
					m.OnRead -= _onHistoryOnOnReadFn;
				}
				//chat
				var cvm = Resolver.Resolve<Messages.Chat>();
				cvm.Navigation = Navigation;
				cvm.DataSource = ds;
				DataSource = ds;
				// The new chat is initialized before the subscriptions and OnViewAppearing, and it
				// becomes CurrentChat only afterwards, so the property change is raised for an
				// initialized chat.
				await cvm.Initialize();

				var m2 = _user.Chats.GetHistoryModel(ds.Wmid);
				// Each handler is wrapped with its history model and a static lambda that removes
				// it from that model; the lambdas capture nothing.
				_onHistoryOnOnAddedFn = WeakEventHandler.Wrap<HistoryAddedEA, ChatHistoryModel>(HistoryOnOnAdded, m2, static (m, h) => m.OnAdded -= h);
				_onHistoryOnOnReadFn = WeakEventHandler.Wrap<HistoryReadEA, ChatHistoryModel>(HistoryOnOnRead, m2, static (m, h) => m.OnRead -= h);
				m2.OnAdded += _onHistoryOnOnAddedFn;
				m2.OnRead += _onHistoryOnOnReadFn;

				cvm.OnViewAppearing();

				// Rows matching the new Wmid are selected and every other row is cleared, in both
				// the recent and search-result lists.
				foreach (var i in _recent.Items)
				{
					i.IsSelected = i.Wmid == ds.Wmid;
				}
				foreach (var i in _results.Items)
				{
					i.IsSelected = i.Wmid == ds.Wmid;
				}

				CurrentChat = cvm;

				// Setting SearchValue to null also switches ListEmptyMessage back to
				// List_EmptyMessage through the binding in BindModel.
				if (clearSearch)
				{
					SearchValue = null;
				}
			}
		}

		/// <summary>
		/// Updates the matching row in both the displayed Items and _recent. The mark-all-read
		/// toolbar item is removed once no recent row has HasNew.
		/// </summary>
		private void HistoryOnOnRead(object sender, HistoryReadEA e)
		{
			Items.FirstOrDefault(x => x.Wmid == e.Wmid)?.UpdateItemNewState(e);
			_recent.Items.FirstOrDefault(x => x.Wmid == e.Wmid)?.UpdateItemNewState(e);
			if (_recent.Items.Count(x => x.HasNew) == 0)
			{
				RemoveToolbarItemIfAdded(_markAllReadToolbarItem);
			}
		}

		/// <summary>
		/// Raised when a message in the open chat moved its row to the top of the list.
		/// </summary>
		public event EventHandler ScrollToTop;

		/// <summary>
		/// The continuation uses ConfigureAwait(false), so ScrollToTop may be raised off the thread
		/// that delivered the event.
		/// </summary>
		private async void HistoryOnOnAdded(object sender, HistoryAddedEA e)
		{
			await AddMessages(e.Items).ConfigureAwait(false);
			ScrollToTop?.Invoke(this, EventArgs.Empty);
		}

		protected override void BindModel()
		{
			// Each change of RecentMessages.Data rebuilds the rows through AddItems; the
			// subscription is tied weakly to this view model.
			_user.RecentMessages
				.MyWhenAnyPropertyChanged(nameof(_user.RecentMessages.Data))
				.ToWeakObservable(this)
				.Subscribe(_ => AddItems(_user.RecentMessages));

			// Correspondents become rows sorted ascending by their display text and kept in
			// _corrs.
			_user.Correspondents.Connect(this)
				.Transform(x => new DesktopIndexListItem(this, x))
				.Sort(SortExpressionComparer<DesktopIndexListItem>.Ascending(x => x.Corr.GetCorrText()))
				.BindFast(out var corrs, true, 25)
				.Subscribe();
			_corrs = corrs;

			// The displayed list comes from _results, sorted newest Date first.
			SetSourceItems(_results.Connect().Sort(SortExpressionComparer<DesktopIndexListItem>.Descending(x => x.Date)));

			//cheking the search value
			this.MyWhenAnyPropertyChanged(nameof(SearchValue))
				.Select(x => string.IsNullOrEmpty(x.SearchValue) ? SR.List_EmptyMessage : SR.Messages_AddChat_NotFound)
				.MyObserveOnDispatcher()
				.MyBindTo(this, x => x.ListEmptyMessage);

			//search of messages
			SetSearchObservableCommand(_recent.Connect());
			base.BindModel();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			// With the one-new-chat flag set, loading reads the cache only; the flag is then
			// cleared so this happens once. With two new incoming messages the count is 2, so no
			// chat opens here and the fallback below runs.
			if (NavigateToChatIfOnlyOneNew)
			{
				mode = ApiRequestMode.CacheOnly;
			}

			await base.LoadData(mode).ConfigureAwait(true);

			if (NavigateToChatIfOnlyOneNew)
			{
				NavigateToChatIfOnlyOneNew = false;
				if (_user.RecentMessages.Data.Messages?.Count(x => x.IsIncome && x.IsNew) == 1)
				{
					var m = _user.RecentMessages.Data.Messages.First(x => x.IsIncome && x.IsNew);
					await ChangeCurrentChat(new ChatInitDataSource(m)).ConfigureAwait(true);
				}
			}
			// Fallback when no chat is open yet: a preset DataSource wins. Otherwise the newest
			// item is taken from each source (queue by SentDate, others by Id), and the latest
			// date across them decides. Example: message at 10:05 and invoice at 10:20 opens the
			// invoice's correspondent.
			if (CurrentChat == null)
			{
				var ds = DataSource;
				if (ds == null)
				{
					_user.MessageSendingQueue.InitIfNeeded();
					var all = new List<(string, string, DateTime)>();
					var q = _user.MessageSendingQueue.GetTopByWmid()?.OrderByDescending(x => x.SentDate).FirstOrDefault();
					if (q != null)
						all.Add((q.CorrWmid, q.CorrNick, q.SentDate));
					var im = _user.RecentMessages.Data.Messages?.OrderByDescending(x => x.Id).FirstOrDefault();
					if (im != null)
					{
						// The sending queue's pending edit is applied to the newest message before
						// its fields are read.
						_user.MessageSendingQueue.ApplyPendingEdit(im);
						all.Add((im.CorrWmid, im.CorrNick, im.SentDate));
					}
					var ii = _user.RecentMessages.Data.IncomingInvoices?.OrderByDescending(x => x.Id).FirstOrDefault();
					if (ii != null)
						all.Add((ii.CorrWmid, ii.CorrNick, ii.IssueDate));
					var oi = _user.RecentMessages.Data.OutgoingInvoices?.OrderByDescending(x => x.Id).FirstOrDefault();
					if (oi != null)
						all.Add((oi.CorrWmid, oi.CorrNick, oi.IssueDate));
					var t = _user.RecentMessages.Data.Transactions?.OrderByDescending(x => x.Id).FirstOrDefault();
					if (t != null)
						all.Add((t.CorrWmid, t.CorrNick, t.CreateDate));
					if (all.Count > 0)
					{
						var (wmid, nick, _d) = all.OrderByDescending(x => x.Item3).First();
						ds = new ChatInitDataSource(wmid, nick);
					}
				}
				if (ds != null)
				{
					await ChangeCurrentChat(ds).ConfigureAwait(true);
				}
			}
		}

		/// <summary>
		/// Every CreateItem overload marks the row selected when its correspondent Wmid matches the
		/// open chat, so rebuilt rows keep the selection.
		/// </summary>
		protected override DesktopIndexListItem CreateItem(TalvoTorWebModelsCorrespondentsCorrespondent m)
		{
			return new DesktopIndexListItem(this, m) { IsSelected = m.Wmid == CurrentChat?.DataSource.Wmid };
		}
		protected override DesktopIndexListItem CreateItem(TalvoTorWebModelsUsersUser m)
		{
			return new DesktopIndexListItem(this, m) { IsSelected = m.Wmid == CurrentChat?.DataSource.Wmid };
		}
		protected override DesktopIndexListItem CreateItem(TalvoTorWebModelsTransactionsTransaction t, List<TalvoTorWebModelsRecentCounter> counters)
		{
			return new DesktopIndexListItem(this, t, counters) { IsSelected = t.CorrWmid == CurrentChat?.DataSource.Wmid };
		}
		protected override DesktopIndexListItem CreateItem(TalvoTorWebModelsInvoice i, bool income, List<TalvoTorWebModelsRecentCounter> counters)
		{
			return new DesktopIndexListItem(this, i, income, counters) { IsSelected = i.CorrWmid == CurrentChat?.DataSource.Wmid };
		}
		protected override DesktopIndexListItem CreateItem(TalvoTorWebModelsMessagesMessage m, List<TalvoTorWebModelsRecentCounter> counters)
		{
			return new DesktopIndexListItem(this, m, counters) { IsSelected = m.CorrWmid == CurrentChat?.DataSource.Wmid };
		}
		protected override DesktopIndexListItem CreateItem(MessageSendingQueueItem m, List<TalvoTorWebModelsRecentCounter> counters)
		{
			return new DesktopIndexListItem(this, m, counters) { IsSelected = m.CorrWmid == CurrentChat?.DataSource.Wmid };
		}

		/// <summary>
		/// Queued outgoing items and server messages with a positive Id are split apart; other
		/// items are ignored. Each group keeps one row per correspondent: the highest Id, or the
		/// latest SentDate for queued items. Example: Ids 5, 9 and 7 for one Wmid give one row from
		/// Id 9. Server messages are applied before queued ones.
		/// </summary>
		async Task AddMessages(List<ChatHistoryItem>? items)
		{
			if ((items?.Count ?? 0) > 0)
			{
				var smsgs = new List<MessageSendingQueueItem>();
				var msgs = new List<TalvoTorWebModelsMessagesMessage>();
				foreach (var item in items!)
				{
					if (item is SendingChatHistoryItem s) smsgs.Add(s.Item);
					else if (item.Message != null && item.Message.Id > 0) msgs.Add(item.Message);
				}
				if (msgs.Count > 0)
				{
					var msgs2 = msgs.GroupBy(x => x.CorrWmid)
						.Select(g => g.OrderByDescending(d => d.Id).First()).ToList();
					await UpdateList(msgs2.Select(m => new DesktopIndexListItem(this, m, null) { IsSelected = m.CorrWmid == CurrentChat?.DataSource.Wmid }).ToList()).ConfigureAwait(true);
				}
				if (smsgs.Count > 0)
				{
					var sm = smsgs.GroupBy(x => x.CorrWmid)
						.Select(g => g.OrderByDescending(d => d.SentDate).First()).ToList();
					await UpdateList(sm.Select(m => new DesktopIndexListItem(this, m, null) { IsSelected = m.CorrWmid == CurrentChat?.DataSource.Wmid }).ToList()).ConfigureAwait(true);
				}
			}
		}

		/// <summary>
		/// The base view appears before the chat, and on disappearing the chat goes first, so the
		/// order is mirrored.
		/// </summary>
		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			CurrentChat?.OnViewAppearing();
		}
		public override void OnViewDisappearing()
		{
			CurrentChat?.OnViewDisappearing();
			base.OnViewDisappearing();
		}
		/// <summary>
		/// Quotes are dropped when no chat is open.
		/// </summary>
		public void AddQuote(string t)
		{
			CurrentChat?.AddQuote(t);
		}
	}
}
