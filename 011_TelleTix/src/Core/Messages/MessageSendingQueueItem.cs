/*
 * Wraps a stored queue row for an outgoing text, file or edit message and adds the state machine
 * that drives sending. Callers set Sending or UploadingFile through PrepareForSending, then call
 * Send, which dispatches by item type. A file with no FileId is uploaded first and returns to
 * Waiting, and a later Send posts it. Failures either reschedule an automatic retry with a backoff
 * delay or settle as Failed. Only final states complete SentTask, whose completion and
 * cancellation sources are replaced by PrepareForRetry.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;

namespace TelleTix.Core.Messages
{

    public class MessageSendingQueueItem : MessageSendingQueueDbItem, IReflectableType
    {
        /// <summary>
        /// Cancellation source for the current attempt chain. It is replaced on retry, so a cancel
        /// affects only that chain.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Completes with the final result of the current chain. It stays pending through Waiting
        /// results.
        /// </summary>
        private TaskCompletionSource<MessageSendResult> _tcs;
        /// <summary>
        /// Static, so it is computed once when the type initializes, as one month before that
        /// moment. It does not move as time passes.
        /// </summary>
        private static readonly DateTime ExpiredTreshold = DateTime.UtcNow.AddMonths(-1);
        private int _progressPercent;

        /// <summary>
        /// Reports the base row type through IReflectableType, so reflection-based consumers see
        /// the stored columns and not this class's extra members.
        /// </summary>
        public TypeInfo GetTypeInfo()
        {
            return typeof(MessageSendingQueueDbItem).GetTypeInfo();
        }

        /// <summary>
        /// File items show their file name; text items show the message text.
        /// </summary>
        public string GetText()
        {
            return string.IsNullOrEmpty(FileName) ? Text : FileName;
        }

        public string GetTextWithoutTags()
        {
            return string.IsNullOrEmpty(FileName) ? Text.GetTextWithoutTags() : FileName;
        }

        /// <summary>
        /// Copies every stored field. An item loaded in the Failed state gets its result at once,
        /// so awaiting SentTask does not wait forever.
        /// </summary>
        public MessageSendingQueueItem(MessageSendingQueueDbItem item)
        {
            _tcs = new TaskCompletionSource<MessageSendResult>();
            _cts = new CancellationTokenSource();

            Id = item.Id;
            EditId = item.EditId;
            CorrWmid = item.CorrWmid;
            CorrNick = item.CorrNick;
            Text = item.Text;
            SentDate = item.SentDate;
            CanRetry = item.CanRetry;
            AttemptNo = item.AttemptNo;
            RetryAfter = item.RetryAfter;
            FileId = item.FileId;
            ItemType = item.ItemType;
            StoredFileName = item.StoredFileName;
            ErrMessage = item.ErrMessage;
            FileName = item.FileName;
            FileSize = item.FileSize;
            FileIsImage = item.FileIsImage;
            FileDescription = item.FileDescription;
            SendingState = item.SendingState;
            QuoteText = item.QuoteText;
            QuoteId = item.QuoteId;
            ForwardId = item.ForwardId;
            ForwardIdWmid = item.ForwardIdWmid;

            if (SendingState == SendingStates.Failed)
            {
                _tcs.TrySetResult(new MessageSendResult(item.ErrMessage, SendingStates.Failed, item.CanRetry, false));
            }
        }

        public Task<MessageSendResult> SentTask => _tcs.Task;

        public string GetStoredFilePath()
        {
            return System.IO.Path.Combine(FileHelper.GetUploadCacheFolder(), StoredFileName);
        }

        /// <summary>
        /// The setter goes through SetProperty, so bindings are notified on each progress callback
        /// during an upload.
        /// </summary>
        public int UploadProgressPercent
        {
            get { return _progressPercent; }
            set { SetProperty(ref _progressPercent, value); }
        }

        public bool IsFile()
        {
            return !string.IsNullOrEmpty(StoredFileName);
        }

        public void Cleanup()
        {
            if (!string.IsNullOrEmpty(StoredFileName))
            {
                FileHelper.DeleteFile(GetStoredFilePath());
            }
        }


        /// <summary>
        /// Finished also covers any item whose SentDate is at or before the static threshold,
        /// whatever its state. For example, a Waiting item sent over a month before startup counts
        /// as finished.
        /// </summary>
        public bool IsFinished()
        {
            return SendingState == SendingStates.Success
                   || SendingState == SendingStates.Cancelled
                   || SentDate <= ExpiredTreshold;
        }

        public bool IsInProcess()
        {
            return SendingState == SendingStates.Sending || SendingState == SendingStates.UploadingFile;
        }

        public bool IsFileUploadInProcess()
        {
            return SendingState == SendingStates.UploadingFile;
        }

        public bool CanTryCancel()
        {
            return SendingState == SendingStates.Failed || SendingState == SendingStates.UploadingFile || SendingState == SendingStates.Waiting;
        }

        public bool CanTryRetry()
        {
            return SendingState == SendingStates.Failed && CanRetry;
        }

        /// <summary>
        /// Returns whether the cancel was signalled. Sending items cannot be cancelled. Only
        /// UploadFile reads the token, so for Waiting or Failed items nothing in this class changes
        /// the state.
        /// </summary>
        public bool Cancel()
        {
            if (CanTryCancel())
            {
                _cts.Cancel();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the attempt counter and error and schedules the item for now. It replaces both
        /// sources because a completed TaskCompletionSource cannot be reset and a cancelled token
        /// stays cancelled. Anyone awaiting the old SentTask keeps the earlier result.
        /// </summary>
        public void PrepareForRetry()
        {
            SetState(SendingStates.Waiting);
            RetryAfter = DateTime.UtcNow;
            AttemptNo = 0;
            ErrMessage = null;

            _tcs = new TaskCompletionSource<MessageSendResult>();
            _cts = new CancellationTokenSource();
        }

        private void SetState(SendingStates s)
        {
            SendingState = s;
        }

        public void PrepareForSending()
        {
            // The upload state is only set while the file has no FileId, so a file that already
            // has one after its upload goes straight to Sending.
            if (!string.IsNullOrEmpty(StoredFileName) && string.IsNullOrEmpty(FileId))
            {
                SetState(SendingStates.UploadingFile);
            }
            else
            {
                SetState(SendingStates.Sending);
            }
        }

        /// <summary>
        /// Dispatches on ItemType. An unknown type fails without retry.
        /// </summary>
        public async Task<MessageSendResult> Send(QuaritroUserModel user)
        {
            MessageSendResult result;
            switch (ItemType)
            {
                case MessageItemType.Text:
                    result = await SendMessage(user).ConfigureAwait(false);
                    break;
                case MessageItemType.File:
                    // A file without a FileId is uploaded first, and that returns Waiting, so a
                    // second Send is needed to post the file message.
                    result = string.IsNullOrEmpty(FileId) ? await UploadFile().ConfigureAwait(false) : await SendFile(user).ConfigureAwait(false);
                    break;
                case MessageItemType.Edit:
                    result = await EditMessage(user).ConfigureAwait(false);
                    break;
                default:
                    result = new MessageSendResult(SR.Chat_FailedToSend, SendingStates.Failed, false, false);
                    break;
            }

            if (new[] { SendingStates.Failed, SendingStates.Success, SendingStates.Cancelled }.Contains(result.SendingState))
            {
                // Это задача, в которой отправляется сообщение, и нам необходимо установить результат,
                // чтобы не заблокировался вызывающий код. AutoRetry - не окончательный результат, пропускаем его
                await SetTaskResult(result).ConfigureAwait(false);
            }

            return result;
        }

        /// <summary>
        /// Builds the upload URL from a template filled with the current Unix time, and reports
        /// progress through UploadProgressPercent.
        /// </summary>
        private async Task<MessageSendResult> UploadFile()
        {
            try
            {
                var fur = Ioc.Resolver.Resolve<IFileUploader>();
                var t = DateTimeOffset.Now.ToUnixTimeSeconds();
                var uri = string.Format(TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplate, t);

                var srcFilePath = GetStoredFilePath();
                if (!System.IO.File.Exists(srcFilePath))
                {
                    // A missing source file fails without retry.
                    return SetFailed(false, SR.Files_Download_FailedToOpen, false);
                }

                // Closed after the upload, before the file is deleted; an exception or a cancel
                // during upload closes it on leaving the block.
                using var fs = System.IO.File.OpenRead(srcFilePath);
                var res = await fur.Upload(uri, FileName, FileDescription, x =>
                {
                    UploadProgressPercent = x;
                }, fs, fs.Length, _cts.Token).ConfigureAwait(false);
                fs.Close();

                // A null upload response is a retryable failure.
                if (res == null)
                {
                    return SetFailed(true, SR.Chat_FailedToSend, false);
                }

                // Storing FileId makes the next Send take the SendFile branch and makes
                // PrepareForSending choose Sending.
                FileId = res.Item.Id;

                // Отсылаем файл после завершения загрузки
                FileHelper.DeleteFile(srcFilePath);
                return SetWaiting();
            }
            catch (OperationCanceledException)
            {
                // Reached when Cancel signals the token during an upload. This is the only path
                // that sets Cancelled.
                return SetCancelled();
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                // Any other upload error is retryable and carries no message.
                return SetFailed(true, null, false);
            }
        }

        /// <summary>
        /// Shared wrapper for text, file and edit posts: success records the server result, and
        /// failures are classified for retry.
        /// </summary>
        private async Task<MessageSendResult> DoMessageSend(Func<Task<TalvoTorWebModelsMessageCreateResult>> f)
        {
            try
            {
                // Unlike the other awaits in this class, this one resumes on the captured context.
                var res = await f().ConfigureAwait(true);

                return SetSuccess(res);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);

                if (ex is ApiCallException apiCallEx)
                {
                    var retError = new[]{429};

                    // WmStatusCode 300 is passed on as ar, so SetFailed settles the item as Failed
                    // with the flag set instead of scheduling a local retry.
                    var autoRetry = apiCallEx.WmStatusCode == 300;

                    // Retryable for auto retry, for any code of 500 or above, or for 429. For
                    // example, 503 and 429 can retry and 404 cannot.
                    var canRetry = autoRetry || apiCallEx.ErrorCode >= 500 || retError.Contains(apiCallEx.ErrorCode);

                    return SetFailed(canRetry, ex.Message, autoRetry);
                }

                // В случае какой-то внутренней ошибки переходим к авторетраю
                return SetFailed(true, null, false);
            }
        }

        private Task<MessageSendResult> SendMessage(QuaritroUserModel user)
        {
            return DoMessageSend(() => DoSend(user));
        }

        private Task<MessageSendResult> EditMessage(QuaritroUserModel user)
        {
            return DoMessageSend(() => Edit(user));
        }

        private Task<MessageSendResult> SendFile(QuaritroUserModel user)
        {
            return DoMessageSend(() => user.WmFiles.SendFile(FileId, CorrWmid));
        }

        private Task SetTaskResult(MessageSendResult result)
        {
            _tcs.TrySetResult(result);
            return _tcs.Task;
        }

        /// <summary>
        /// Backoff by attempt number: 0 gives no delay, 1 gives 1 s, 2 gives 5 s, and 3 or more
        /// give 10 s.
        /// </summary>
        private static DateTime GetRetryAfter(short attempt)
        {
            switch (attempt)
            {
                case 0:
                    return DateTime.UtcNow;
                case 1:
                    return DateTime.UtcNow.AddSeconds(1);
                case 2:
                    return DateTime.UtcNow.AddSeconds(5);
                case 3:
                    return DateTime.UtcNow.AddSeconds(10);
                default:
                    return DateTime.UtcNow.AddSeconds(10);
            }
        }

        /// <summary>
        /// Allows up to five attempts: failures 1 to 5 can reschedule, and the sixth settles as
        /// Failed.
        /// </summary>
        private static bool AutoRetryAvailable(short attempts)
        {
            return attempts <= 5;
        }

        private MessageSendResult SetCancelled()
        {
            SetState(SendingStates.Cancelled);

            return new MessageSendResult(null, SendingStates.Cancelled, false, false);
        }

        private MessageSendResult SetSuccess(TalvoTorWebModelsMessageCreateResult res)
        {
            SetState(SendingStates.Success);

            return new MessageSendResult(res, SendingStates.Success);
        }


        private MessageSendResult SetWaiting()
        {
            SetState(SendingStates.Waiting);

            return new MessageSendResult(null, SendingStates.Waiting, false, false);
        }

        /// <summary>
        /// Counts the attempt first, then either reschedules as Waiting or settles as Failed. A
        /// reschedule keeps CanRetry false and leaves no error text. Failed keeps the caller's
        /// retry flag and message. For example, a 503 on attempt 2 gives Waiting with RetryAfter 5
        /// s ahead.
        /// </summary>
        private MessageSendResult SetFailed(bool canRetry, string err, bool ar)
        {
            AttemptNo++;
            if (!ar && canRetry && AutoRetryAvailable(AttemptNo))
            {
                SetState(SendingStates.Waiting);
                CanRetry = false;
                RetryAfter = GetRetryAfter(AttemptNo);
            }
            else
            {
                SetState(SendingStates.Failed);
                CanRetry = canRetry;
                ErrMessage = err;
            }

            // The returned state reflects whichever branch ran, so callers see Waiting for a
            // scheduled retry.
            return new MessageSendResult(err, SendingState, CanRetry, ar);
        }

        /// <summary>
        /// Sets the forward-author flag only when ForwardIdWmid is present. ResultId is stored
        /// before returning, before SetSuccess later changes the state.
        /// </summary>
        private async Task<TalvoTorWebModelsMessageCreateResult> DoSend(QuaritroUserModel user)
        {
            var m = new TalvoTorWebModelsMessagesCreateModel()
            {
                Wmid = CorrWmid,
                Message = Text,
                QuoteId = QuoteId,
                QuoteText = QuoteText,
                ForwardId = ForwardId,
                AddForwardAuthor = !string.IsNullOrEmpty(ForwardIdWmid) // Если нет исходного идентификатора автора, значит пересылаем и так ...
            };

            var response = await user.RecentMessages.CreateMessage(m).ConfigureAwait(false);
            ResultId = response.Id;
            return response;
        }

        /// <summary>
        /// Edits the message identified by EditId, replacing its content with the current Text.
        /// </summary>
        private async Task<TalvoTorWebModelsMessageCreateResult> Edit(QuaritroUserModel user)
        {
            var response = await user.RecentMessages.EditMessage(EditId, Text).ConfigureAwait(false);
            ResultId = response.Id;
            return response;
        }


    }

}
