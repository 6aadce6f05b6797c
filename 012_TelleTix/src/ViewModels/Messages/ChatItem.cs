using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Extensions;
using App.ViewModels;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Chat;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// One row of a chat: a message, a transfer or an invoice. Rows sort by Date, then GroupOrder,
	/// then UpdStamp, and group by the local day in DateGroup. Title holds the time shown in the
	/// bubble.
	/// </summary>
	public abstract class ChatItem : DialogMessage
	{
		private FormattedString _formattedText;
		private ChatItemQuote _quote;
		private ChatForwardDetails _forwardDetails;
		private LinkAttachement _linkData;
		private string _buttonText;
		private ICommand _buttonCommand;
		private ICommand _swipeCommand;
		private bool _isSelected;

		/// <summary>
		/// Raised when the row's content changes size after layout, so its cell re-measures.
		/// </summary>
		public event Action SizeUpdatedEvent;

		/// <summary>
		/// A row of a message. The text is the message's (after its quote, if any) unless text is
		/// given; the link preview is the message's link unless linkData is given.
		/// </summary>
		protected ChatItem(TalvoTorWebModelsMessagesMessage m, QuaritroUserModel user, double fs, string text = null, LinkAttachement linkData = null)
			: this(m.IsIncome, m.SentDate, Math.Max(m.Id, m.EditId), fs)
		{
			Item = m;
			ImagePath = m.GetCorrIcon();
			var quote = m.GetQuoteDetails();
			if (quote != null)
			{
				Quote = new ChatItemQuote(user, m, quote);
			}
			else
			{
				var fwd = m.GetForwardDetails();
				if (fwd != null)
				{
					ForwardDetails = ChatForwardDetails.Create(user, m.HtmlUnsafeText, fwd.SenderWmid);
				}
			}
			Text = text ?? quote?.MessageText ?? m.HtmlUnsafeText;
			LinkData = linkData ?? (string.IsNullOrEmpty(m.Link) ? null : new LinkAttachement(m.Link));
		}

		/// <summary>
		/// A row of a transfer or an invoice: no message behind it.
		/// </summary>
		protected ChatItem(bool isIncome, DateTime date, long stamp, double fs) : base(fs)
		{
			IsIncome = isIncome;
			Date = date.Kind == DateTimeKind.Local ? date : date.ToLocalTime();
			UpdStamp = stamp;
			Title = Date.TimePrettify();
		}

		/// <summary>
		/// The row for a history entry: the kind of message is read from its subject and text.
		/// </summary>
		public static ChatItem Create(ChatHistoryItem x, Chat vm, ChatHistoryModel history, QuaritroUserModel user, double fs)
		{
			switch (x.ItemType)
			{
				case ChatHistoryItemType.Trans:
					return new TransChatMessage(x.Transaction, fs);
				case ChatHistoryItemType.InInvoice:
					return new InvoiceChatMessage(x.IncomingInvoice, true, user, fs);
				case ChatHistoryItemType.OutInvoice:
					return new InvoiceChatMessage(x.OutgoingInvoice, false, user, fs);
			}

			if (x is SendingChatHistoryItem sending)
			{
				return sending.Item.IsFile()
					? new SendingFileChatMessage(sending, vm, user, fs)
					: new SendingSimpleChatMessage(sending, vm, user, fs);
			}

			var m = x.Message;
			ChatItem item;
			if (m.Subject.IsWmVideoInviteMessage())
			{
				item = new WmVideoInviteChatMessage(x, vm, user, fs);
			}
			else if (m.GetRequestedPermissions() != Api.Portable.Core.UserPermissions.None)
			{
				item = new AuthChatMessage(m, vm, history, user, fs);
			}
			else if (m.IsCheckinLocationRequest())
			{
				item = new CheckinLocationRequestMessage(m, vm, history, user, fs);
			}
			else if (m.IsCheckinLocation() || m.IsCheckinLocationRequestReject())
			{
				item = new CheckinLocationMessage(m, vm, user, fs);
			}
			else if (m.GetFileIdFromSubject() is string fileId)
			{
				item = new SingleFileChatMessage(m, vm, user, new FileMatch(fileId), fs);
			}
			else if (TelleTix.Core.WmFileFileLinkHandler.Link.IsMatch(m.HtmlUnsafeText ?? "")
				|| TelleTix.Core.WmFileFileLinkHandler.DownloadRuLink.IsMatch(m.HtmlUnsafeText ?? ""))
			{
				item = new FilesChatMessage(m, vm, user, fs);
			}
			else
			{
				item = new SimpleChatMessage(m, vm, user, fs);
			}

			if (!m.IsIncome)
			{
				item.SetDeliveryState(history.GetDeliveryState(m.Id));
			}

			return item;
		}

		/// <summary>
		/// The message behind the row; null for transfers and invoices.
		/// </summary>
		public TalvoTorWebModelsMessagesMessage Item { get; }

		/// <summary>
		/// Local send or issue time.
		/// </summary>
		public DateTime Date { get; }

		public DateTime DateGroup => Date.Date;

		/// <summary>
		/// Rows still being sent come after the loaded rows of the same time.
		/// </summary>
		public int GroupOrder { get; protected set; }

		public long UpdStamp { get; }

		/// <summary>
		/// The text as the bubble shows it; follows Text.
		/// </summary>
		public FormattedString FormattedText
		{
			get => _formattedText;
			private set => SetProperty(ref _formattedText, value);
		}

		public ChatItemQuote Quote { get => _quote; set => SetProperty(ref _quote, value); }

		public ChatForwardDetails ForwardDetails { get => _forwardDetails; set => SetProperty(ref _forwardDetails, value); }

		public LinkAttachement LinkData { get => _linkData; set => SetProperty(ref _linkData, value); }

		public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }

		public ICommand ButtonCommand { get => _buttonCommand; set => SetProperty(ref _buttonCommand, value); }

		/// <summary>
		/// Swiping the row quotes it in the reply; null where a row cannot be quoted.
		/// </summary>
		public ICommand SwipeCommand { get => _swipeCommand; set => SetProperty(ref _swipeCommand, value); }

		public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }

		protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.PropertyName == nameof(Text))
			{
				FormattedText = string.IsNullOrEmpty(Text) ? null : new FormattedString { Spans = { Text.CreateSpan() } };
				SizeUpdatedEvent?.Invoke();
			}
		}

		/// <summary>
		/// Highlights the row for a moment, after the chat scrolled to it.
		/// </summary>
		public async void SetSelected()
		{
			IsSelected = true;
			await Task.Delay(1500).ConfigureAwait(true);
			IsSelected = false;
		}

		/// <summary>
		/// An outgoing message shows its delivery state (sending, sent, read) as the state
		/// watcher reports it.
		/// </summary>
		protected void SetDeliveryState(MessageDeliveryState s)
		{
			State = s.State;
			s.MyWhenAnyPropertyChanged(nameof(MessageDeliveryState.State)).ToWeakObservable(this).Subscribe(x => State = x.State);
		}

		/// <summary>
		/// Reply (also by swiping), copy (not for a lone image) and forward.
		/// </summary>
		protected void AddMsgContextActions(Chat vm, TalvoTorWebModelsMessagesMessage m, bool image = false)
		{
			SwipeCommand = new Command(() => vm.AddRepliedItem(m));
			AddContextAction(new MenuItem { Text = SR.Chat_Quote, Command = SwipeCommand });
			if (!image)
			{
				AddContextAction(new MenuItem { Text = SR.Chat_Copy, Command = new Command(() => NavigationHelper.Copy.Execute(Text ?? "")) });
			}
			AddContextAction(new MenuItem { Text = SR.Chat_ForwardMessage, Command = new Command(async () => await Forward().ConfigureAwait(false)) });
		}

		/// <summary>
		/// Picks a contact and opens the chat with them, this message quoted as forwarded.
		/// </summary>
		protected virtual Task Forward()
		{
			return Navigation.PushAsync<Contact>((v, p) =>
			{
				v.Callback = async corr =>
				{
					await Navigation.PushAsync<Chat>((c, cp) =>
					{
						c.DataSource = new ChatInitDataSource(corr.Wmid, corr.Nick);
						c.AddForward(Item);
					}).ConfigureAwait(false);
				};
			});
		}

		/// <summary>
		/// Rows are the same only as the same object, whatever their text.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}
	}
}
