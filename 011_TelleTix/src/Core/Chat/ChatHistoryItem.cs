using System;
using IO.Swagger.Model;
using TelleTix.Extensions;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// One entry of a chat history: a message, a transfer, or an invoice issued to or by the
    /// user. Exactly one of Message, Transaction, IncomingInvoice and OutgoingInvoice is set.
    /// </summary>
    public class ChatHistoryItem : ObservableObject
    {
        private TalvoTorWebModelsWmVideoRoomDetailsModel _videoRoomData;

        public ChatHistoryItem(TalvoTorWebModelsMessagesMessage message)
        {
            Message = message;
            ItemType = ChatHistoryItemType.Message;
        }

        public ChatHistoryItem(TalvoTorWebModelsTransactionsTransaction transaction)
        {
            Transaction = transaction;
            ItemType = ChatHistoryItemType.Trans;
        }

        public ChatHistoryItem(TalvoTorWebModelsInvoice invoice, bool incoming)
        {
            if (incoming)
            {
                IncomingInvoice = invoice;
                ItemType = ChatHistoryItemType.InInvoice;
            }
            else
            {
                OutgoingInvoice = invoice;
                ItemType = ChatHistoryItemType.OutInvoice;
            }
        }

        public ChatHistoryItemType ItemType { get; }

        public TalvoTorWebModelsMessagesMessage Message { get; }

        public TalvoTorWebModelsTransactionsTransaction Transaction { get; }

        public TalvoTorWebModelsInvoice IncomingInvoice { get; }

        public TalvoTorWebModelsInvoice OutgoingInvoice { get; }

        private TalvoTorWebModelsInvoice Invoice => IncomingInvoice ?? OutgoingInvoice;

        /// <summary>
        /// Video room of a call invitation message, filled in once its state is known.
        /// </summary>
        public TalvoTorWebModelsWmVideoRoomDetailsModel VideoRoomData
        {
            get => _videoRoomData;
            set => SetProperty(ref _videoRoomData, value);
        }

        /// <summary>
        /// Pseudo purse system of a transfer or invoice; messages belong to system 0.
        /// </summary>
        public int SystemId => Transaction?.SystemId ?? Invoice?.SystemId ?? 0;

        /// <summary>
        /// Change stamp: the server's update stamp, or for a message its id, or its latest edit's
        /// id once edited.
        /// </summary>
        public long Stamp => Message != null
            ? Math.Max(Message.Id, Message.EditId)
            : Transaction?.UpdateStamp ?? Invoice.UpdateStamp;

        public DateTime CreateDate => Message?.SentDate ?? Transaction?.CreateDate ?? Invoice.IssueDate;

        public DateTime UpdateDate => Message?.SentDate ?? Transaction?.UpdateDate ?? Invoice.GetUpdateDate();

        /// <summary>
        /// Delete and edit notices are service messages; they are loaded but not listed.
        /// </summary>
        public bool IsUserVisible => Message == null || !Message.IsUserInvisible();

        /// <summary>
        /// A chat delete notice: everything before it is dropped.
        /// </summary>
        public bool IsResetSignal => Message != null && Message.Subject.IsWmMessageDeleteMessage();

        /// <summary>
        /// Id of the message this edit notice changes, 0 when it is not an edit.
        /// </summary>
        public long EditedId => Message?.Subject.GetEditedId() ?? 0;

        /// <summary>
        /// Id of the latest edit applied to this message, 0 when never edited.
        /// </summary>
        public long EditId => Message?.EditId ?? 0;

        /// <summary>
        /// The message with the text of the given edit notice applied; the video room data stays.
        /// </summary>
        public ChatHistoryItem GetEdited(ChatHistoryItem edit)
        {
            Message.EditId = edit.Message.Id;
            Message.Text = edit.Message.Text;
            Message.HtmlUnsafeText = edit.Message.HtmlUnsafeText;
            return new ChatHistoryItem(Message) { VideoRoomData = VideoRoomData };
        }
    }
}
