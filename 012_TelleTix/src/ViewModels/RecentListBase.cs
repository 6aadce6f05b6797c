using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// The recent chats: one row per correspondent with the newest of their messages, queued
	/// sends, invoices and payments, newest first. A search lists the recent rows and the
	/// correspondents whose WMID or nick holds the text. "Mark all as read" shows while anything
	/// is new.
	/// </summary>
	public abstract class RecentListBase<T> : ListViewModelBase<T> where T : RecentListItem
	{
		protected readonly AppModel _model;
		protected readonly QuaritroUserModel _user;
		protected readonly SourceList<T> _recent = new SourceList<T>();
		protected readonly SourceList<T> _results = new SourceList<T>();
		protected ReadOnlyObservableCollection<T> _corrs;
		protected readonly ToolbarItem _markAllReadToolbarItem;

		protected RecentListBase(AppModel model, QuaritroUserModel user) : base(true, true)
		{
			_model = model;
			_user = user;
			Title = SR.Messages_Recent_Title;
			UpdateType = UpdateTimes.UpdateTimesIds.Recent;
			SearchCommand = new Command(Search);
			_markAllReadToolbarItem = new ToolbarItem
			{
				Text = SR.Messages_Recent_MarkAllAsRead,
				Order = GetSecondaryItemOrder(),
				Command = new ApiCallCommand(MarkAllRead)
			};
		}

		/// <summary>
		/// Set before the list opens: when exactly one unread incoming message exists, its chat
		/// opens at once.
		/// </summary>
		public bool NavigateToChatIfOnlyOneNew { get; set; }

		protected abstract T CreateItem(TalvoTorWebModelsCorrespondentsCorrespondent m);

		protected abstract T CreateItem(TalvoTorWebModelsUsersUser m);

		protected abstract T CreateItem(TalvoTorWebModelsTransactionsTransaction t, List<TalvoTorWebModelsRecentCounter> counters);

		protected abstract T CreateItem(TalvoTorWebModelsInvoice i, bool income, List<TalvoTorWebModelsRecentCounter> counters);

		protected abstract T CreateItem(TalvoTorWebModelsMessagesMessage m, List<TalvoTorWebModelsRecentCounter> counters);

		protected abstract T CreateItem(MessageSendingQueueItem m, List<TalvoTorWebModelsRecentCounter> counters);

		public override Task Initialize()
		{
			BindModel();
			return base.Initialize();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			try
			{
				IsRefreshing = true;
				await Task.WhenAll(_user.RecentMessages.Load(mode), _user.Correspondents.Load(mode)).ConfigureAwait(false);
				AddItems(_user.RecentMessages);
			}
			finally
			{
				Device.BeginInvokeOnMainThread(() => IsRefreshing = false);
			}
		}

		/// <summary>
		/// Rebuilds the rows from the recent snapshot and the queued sends: per correspondent the
		/// newest item wins.
		/// </summary>
		protected void AddItems(MessagesDataSource source)
		{
			var data = source.Data;
			if (data == null)
				return;

			var counters = data.Counters ?? new List<TalvoTorWebModelsRecentCounter>();
			var all = new List<T>();
			all.AddRange((data.Messages ?? new List<TalvoTorWebModelsMessagesMessage>())
				.Select(m => CreateItem(_user.MessageSendingQueue.ApplyPendingEdit(m), counters)));
			all.AddRange((data.Transactions ?? new List<TalvoTorWebModelsTransactionsTransaction>()).Select(t => CreateItem(t, counters)));
			all.AddRange((data.IncomingInvoices ?? new List<TalvoTorWebModelsInvoice>()).Select(i => CreateItem(i, true, counters)));
			all.AddRange((data.OutgoingInvoices ?? new List<TalvoTorWebModelsInvoice>()).Select(i => CreateItem(i, false, counters)));
			all.AddRange((_user.MessageSendingQueue.GetTopByWmid() ?? new List<MessageSendingQueueItem>()).Select(m => CreateItem(m, counters)));

			var rows = Newest(all);
			foreach (var r in rows)
			{
				r.WatchTyping(_user.Chats.GetTypingState(r.Wmid));
			}

			_recent.Edit(l =>
			{
				l.Clear();
				l.AddRange(rows);
			});
			UpdateMarkAllRead();
		}

		/// <summary>
		/// Puts the given rows in place of their correspondents' rows where they are newer.
		/// </summary>
		protected Task UpdateList(List<T> items)
		{
			var rows = Newest(_recent.Items.Concat(items));
			_recent.Edit(l =>
			{
				l.Clear();
				l.AddRange(rows);
			});
			UpdateMarkAllRead();
			return Task.CompletedTask;
		}

		private static List<T> Newest(IEnumerable<T> items)
		{
			return items.Where(x => !string.IsNullOrEmpty(x.Wmid))
				.GroupBy(x => x.Wmid)
				.Select(g => g.OrderByDescending(x => x.Date).First())
				.ToList();
		}

		private void UpdateMarkAllRead()
		{
			if (_recent.Items.Any(x => x.HasNew))
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					if (!ToolbarItems.Contains(_markAllReadToolbarItem))
						ToolbarItems.Add(_markAllReadToolbarItem);
				});
			}
			else
			{
				Device.BeginInvokeOnMainThread(() => RemoveToolbarItemIfAdded(_markAllReadToolbarItem));
			}
		}

		/// <summary>
		/// Without search text the recent rows show; with it, the recent rows and then the
		/// correspondents whose WMID or nick holds it.
		/// </summary>
		private void Search()
		{
			var s = SearchValueNormalized;
			List<T> found;
			if (string.IsNullOrEmpty(s))
			{
				found = _recent.Items.ToList();
			}
			else
			{
				found = _recent.Items.Where(x => IsMatch(x, s)).ToList();
				var wmids = new HashSet<string>(found.Select(x => x.Wmid));
				found.AddRange((_corrs ?? Enumerable.Empty<T>()).Where(x => IsMatch(x, s) && !wmids.Contains(x.Wmid)));
			}

			_results.Edit(l =>
			{
				l.Clear();
				l.AddRange(found);
			});
		}

		private static bool IsMatch(T x, string normalized)
		{
			return (x.Wmid?.Contains(normalized) ?? false)
				|| (x.Nick?.ToUpperInvariant().Contains(normalized) ?? false);
		}

		/// <summary>
		/// Marks every new message, payment and invoice of the list read in one request.
		/// </summary>
		private async Task MarkAllRead()
		{
			var news = _recent.Items.Where(x => x.HasNew).ToList();
			var msgs = news.Where(x => x.Message != null).Select(x => x.Message.Id).ToList();
			var items = new List<TalvoTorWebModelsRecentViewedItem>();
			items.AddRange(news.Where(x => x.Transaction != null)
				.Select(x => new TalvoTorWebModelsRecentViewedItem(x.Transaction.UpdateStamp, x.Transaction.SystemId, 1)));
			items.AddRange(news.Where(x => x.Invoice != null)
				.Select(x => new TalvoTorWebModelsRecentViewedItem(x.Invoice.UpdateStamp, x.Invoice.SystemId, x.IsIncomeInvoice ? 4 : 2)));

			await _user.RecentMessages.MarkItemsRead(items, msgs).ConfigureAwait(false);

			foreach (var x in news)
			{
				x.HasNew = false;
			}
			UpdateMarkAllRead();
		}
	}
}
