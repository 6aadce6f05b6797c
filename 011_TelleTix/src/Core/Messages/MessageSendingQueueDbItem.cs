/*
 * Defines the row stored for each queued outgoing item in the SQLite table named by the attribute.
 * One shape serves text, edits, forwards and file uploads, and fields a type does not use keep
 * their defaults. Only SendingState raises change notifications through SetProperty; the other
 * properties are plain.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using TelleTix.Core.Logging;

namespace TelleTix.Core.Messages
{
    using IO.Swagger.Model;
    using SQLite;

    [Table("MessageSendingQueueDbItem16")]
    public class MessageSendingQueueDbItem : ObservableObject
    {
        private SendingStates _state;

        /// <summary>
        /// New rows start as Waiting, with SentDate and RetryAfter at the current UTC time, so the
        /// send loop can pick them up straight away.
        /// </summary>
        public MessageSendingQueueDbItem()
        {
            SendingState = SendingStates.Waiting;
            SentDate = DateTime.UtcNow;
            RetryAfter = DateTime.UtcNow;
        }
        /// <summary>
        /// Holds the negative queue id, which is also the key of the queue's in-memory dictionary.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public long EditId { get; set; }
        public long ResultId { get; set; }
        public long QuoteId { get; set; }
        public long ForwardId { get; set; }
        public string ForwardIdWmid { get; set; }
        public string CorrWmid { get; set; }
        public string CorrNick { get; set; }
        public string Text { get; set; }
        public string QuoteText { get; set; }
        public DateTime SentDate { get; set; }
        public string ErrMessage { get; set; }
        public bool CanRetry { get; set; }
        public short AttemptNo { get; set; }
        public DateTime RetryAfter { get; set; }
        public string FileId { get; set; }
        public string StoredFileName { get; set; }
        public long FileSize { get; set; }
        public string FileName { get; set; }
        public string FileDescription { get; set; }
        public bool FileIsImage { get; set; }

        public SendingStates SendingState {
            get => _state;
            set => SetProperty(ref _state, value);
        }
        public MessageItemType ItemType { get; set; }
    }
}
