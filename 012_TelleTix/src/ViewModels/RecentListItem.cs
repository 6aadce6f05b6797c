using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App;
using App.Extensions;
using App.Utils.Extensions;
using App.ViewModels;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Chat;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// One correspondent's row in the recent chats: the newest of their messages, queued sends,
	/// invoices and payments, or the correspondent alone (search results). Exactly one payload is
	/// set; a tap opens the chat with that correspondent.
	/// </summary>
	public class RecentListItem : DetailsListItemBase
	{
		private bool _hasNew;
		private bool _isSelected;
		private bool _isTyping;

		public RecentListItem(TalvoTorWebModelsMessagesMessage m, List<TalvoTorWebModelsRecentCounter> counters)
			: this(m.CorrWmid, m.CorrNick, m.SentDate, counters)
		{
			Message = m;
			HasNew |= m.IsIncome && m.IsNew;
			FormattedTextFunc = () => m.GetCorrListItemTitle();
			FormattedDetailsFunc = () => m.GetDetailWithFiles();
		}

		public RecentListItem(MessageSendingQueueItem m, List<TalvoTorWebModelsRecentCounter> counters)
			: this(m.CorrWmid, m.CorrNick, m.SentDate, counters)
		{
			SendingMessage = m;
			FormattedTextFunc = () => m.GetCorrListItemTitle();
			FormattedDetailsFunc = () => m.GetDetailWithFiles();
		}

		public RecentListItem(TalvoTorWebModelsTransactionsTransaction t, List<TalvoTorWebModelsRecentCounter> counters)
			: this(t.CorrWmid, t.CorrNick, t.CreateDate, counters)
		{
			Transaction = t;
			FormattedTextFunc = () => t.GetCorrListItemTitle();
			var amount = (t.IsIncome ? "+" : "-") + t.Amount.Format() + " " + t.Purse.GetCurrency();
			FormattedDetailsFunc = () => Detail(amount);
		}

		public RecentListItem(TalvoTorWebModelsInvoice i, bool income, List<TalvoTorWebModelsRecentCounter> counters)
			: this(i.CorrWmid, i.CorrNick, i.IssueDate, counters)
		{
			Invoice = i;
			IsIncomeInvoice = income;
			FormattedTextFunc = () => i.GetCorrListItemTitle();
			var text = (income ? SR.Messages_Recent_IncomingInvoiceFor : SR.Messages_Recent_OutgoingInvoiceFor)
				+ " " + i.Amount.Format() + " " + i.IssuerPurse.GetCurrency();
			FormattedDetailsFunc = () => Detail(text);
		}

		public RecentListItem(TalvoTorWebModelsCorrespondentsCorrespondent c)
			: this(c.Wmid, c.Nick, c.LastActivityDate ?? DateTime.MinValue, null)
		{
			Corr = c;
			DateText = null;
			FormattedTextFunc = () => c.GetCorrListItemTitle();
			Details = c.Wmid;
		}

		public RecentListItem(TalvoTorWebModelsUsersUser u)
			: this(u.Wmid, u.Nick, DateTime.MinValue, null)
		{
			User = u;
			DateText = null;
			FormattedTextFunc = () => u.GetCorrListItemTitle();
			Details = u.Wmid;
		}

		private RecentListItem(string wmid, string nick, DateTime date, List<TalvoTorWebModelsRecentCounter> counters)
		{
			Wmid = wmid;
			Nick = nick;
			Date = date;
			ImagePath = wmid.GetCorrIcon();
			DateText = date.LocalPrettify();
			var c = counters?.FirstOrDefault(x => x.Wmid == wmid);
			HasNew = c != null && c.Messages + c.Transactions + c.IncomingInvoices + c.RejectedInvoices > 0;
		}

		private static FormattedString Detail(string text)
		{
			var s = new FormattedString();
			s.AddSpan(text, SpanStyle.ListItemDetails);
			return s;
		}

		public string Wmid { get; }

		public string Nick { get; }

		public DateTime Date { get; }

		public TalvoTorWebModelsMessagesMessage Message { get; }

		public MessageSendingQueueItem SendingMessage { get; }

		public TalvoTorWebModelsTransactionsTransaction Transaction { get; }

		public TalvoTorWebModelsInvoice Invoice { get; }

		public bool IsIncomeInvoice { get; }

		public TalvoTorWebModelsCorrespondentsCorrespondent Corr { get; }

		public TalvoTorWebModelsUsersUser User { get; }

		/// <summary>
		/// Something from this correspondent is unread.
		/// </summary>
		public bool HasNew
		{
			get => _hasNew;
			set => SetProperty(ref _hasNew, value);
		}

		/// <summary>
		/// The row's chat is the one open beside the list.
		/// </summary>
		public bool IsSelected
		{
			get => _isSelected;
			set => SetProperty(ref _isSelected, value);
		}

		public bool IsTyping
		{
			get => _isTyping;
			set => SetProperty(ref _isTyping, value);
		}

		/// <summary>
		/// Own messages show their delivery state.
		/// </summary>
		public bool CanHaveState => SendingMessage != null || (Message != null && !Message.IsIncome);

		public MessageStates SendingState
		{
			get
			{
				if (SendingMessage != null)
				{
					if (SendingMessage.CanTryRetry())
						return MessageStates.SendingError;
					return SendingMessage.IsFinished() ? MessageStates.Sent : MessageStates.Sending;
				}
				if (Message != null && !Message.IsIncome)
				{
					// An own message stays new until the correspondent has read it.
					return Message.IsNew ? MessageStates.Sent : MessageStates.Read;
				}
				return MessageStates.No;
			}
		}

		/// <summary>
		/// Follows the correspondent's typing state while the row exists.
		/// </summary>
		public void WatchTyping(WmSignalTypingState typing)
		{
			if (typing == null)
				return;
			IsTyping = typing.IsTyping;
			typing.MyWhenAnyPropertyChanged(nameof(WmSignalTypingState.IsTyping))
				.ToWeakObservable(this)
				.Subscribe(x => IsTyping = x.IsTyping);
		}

		/// <summary>
		/// The chat was read: nothing from this correspondent is new any more.
		/// </summary>
		public void UpdateItemNewState(HistoryReadEA e)
		{
			if (e.Wmid == Wmid)
			{
				HasNew = false;
			}
		}

		protected override Task Navigate()
		{
			var text = (Navigation.Current as Messages.Index)?.Text;
			return Navigation.PushAsync<ChatIndexType>((v, page) => v.DataSource = new ChatInitDataSource(Wmid, Nick) { Text = text }, false);
		}

		public override bool Equals(object obj)
		{
			return obj is RecentListItem r && r.Wmid == Wmid && r.Date == Date && r.HasNew == HasNew;
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
