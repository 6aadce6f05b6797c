/*
 * Chat entry for a message still in the sending queue. The constructor builds a placeholder
 * message from the queue item and starts WaitResult, which awaits the item's SentTask. On success
 * the placeholder is replaced in the message source by the server's message, and the history is
 * told about the new id. On failure CanRetry takes the result's value, and on cancellation the
 * entry removes itself. TryRetry and TryCancel pass the request on to the user's
 * MessageSendingQueue and restart or end the wait.
 */
using System;
using System.Threading.Tasks;
using App.Core.Exceptions;
using IO.Swagger.Model;
using TelleTix.Core.Location;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using Logger = TelleTix.Core.Logging.Logger;

namespace TelleTix.Core.Chat
{
    public class SendingChatHistoryItem : ChatHistoryItem
    {
        private readonly QuaritroUserModel _user;
        private readonly ChatHistoryModel _history;
        private readonly MessageSendingQueueItem _item;
        private bool _canRetry;

        public MessageSendingQueueItem Item => _item;

        /// <summary>
        /// The placeholder uses the queue item's Id, so the source can later find it by that Id to
        /// replace or remove it. It cannot be edited while pending.
        /// </summary>
        private static TalvoTorWebModelsMessagesMessage CreateFakeMessage(ChatHistoryModel history, MessageSendingQueueItem item)
        {
            var text = item.GetText();
            return new TalvoTorWebModelsMessagesMessage(
                Id: item.Id,
                CorrWmid: item.CorrWmid,
                CorrNick: history.GetNick(),
                SentDate: item.SentDate,
                Text: text,
                HtmlUnsafeText: text)
            {
                IsEditable = false,
                IsNew = true
            };
        }

        public SendingChatHistoryItem(QuaritroUserModel user, ChatHistoryModel history, MessageSendingQueueItem item)
            : base(CreateFakeMessage(history, item))
        {
            _user = user;
            _history = history;
            _item = item;

            // WaitResult is async void, so the constructor does not wait for it, and its
            // exceptions reach no caller.
            WaitResult();
            CanRetry = CanTryRetry() && item.CanRetry;
        }

        public Task<MessageSendResult> TryRetry()
        {
            if (CanTryRetry())
            {
                // A null result means the queue refused the retry, and TryRetry then returns null
                // instead of a task, so callers must check for it.
                var result = _user.MessageSendingQueue.Retry(_item.Id);
                if (result != null)
                {
                    CanRetry = false;
                    // A new wait starts for the retried send, and the task returned is SentTask as
                    // read after Retry.
                    WaitResult();
                    return _item.SentTask;
                }
            }

            return null;
        }

        public bool CanTryCancel()
        {
            return _item.CanTryCancel();
        }

        public bool CanTryRetry()
        {
            return _item.CanTryRetry();
        }

        public void TryCancel()
        {
            if (CanTryCancel())
            {
                if (_user.MessageSendingQueue.Cancel(_item.Id))
                {
                    // The entry is removed only when the queue confirms the cancel.
                    RemoveFromHistory();
                }
            }
        }

        private void RemoveFromHistory()
        {
            var source = _history.GetSource<TalvoTorWebModelsMessagesMessage>();
            // The placeholder message's Id is the queue item's Id, so this removes the
            // placeholder.
            source?.Remove(_item.Id);
        }

        private async void WaitResult()
        {
            var result = await _item.SentTask.ConfigureAwait(false);
            // A positive server Id means the send succeeded; the same check guards both the
            // check-in event and the replacement.
            if (result.Result?.Id > 0)
            {
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.MessageSent, result.Result.Id);
            }

            if (result.Result?.Id > 0)
            {
                var source = _history.GetSource<TalvoTorWebModelsMessagesMessage>();
                string text = result.Result.Text;

                var message = new TalvoTorWebModelsMessagesMessage(
                    Id: result.Result.Id,
                    CorrWmid: _history.Wmid,
                    CorrNick: _history.GetNick(),
                    SentDate: _item.SentDate,
                    Text: text,
                    HtmlUnsafeText: text)
                {
                    IsEditable = result.Result.IsEditable,
                    IsNew = true,
                    Link = result.Result.Link,
                    Subject = result.Result.Subject
                };

                // The placeholder is swapped for the real message under the queue item's Id.
                source?.Replace(_item.Id, new ChatHistoryItem(message));

                await _history.OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(result.Result.Id, true, false).ConfigureAwait(false);
            }
            else
            {
                // Any other state leaves the placeholder and CanRetry unchanged.
                if (result.SendingState == SendingStates.Failed)
                {
                    CanRetry = result.CanRetry;
                }
                else if (result.SendingState == SendingStates.Cancelled)
                {
                    RemoveFromHistory();
                }
            }
        }

        public bool CanRetry
        {
            get { return _canRetry; }
            set { SetProperty(ref _canRetry, value); }
        }
    }
}
