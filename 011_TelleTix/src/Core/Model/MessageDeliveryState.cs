/*
 * Keeps an observable delivery state for one message. A pending edit or a queued send for the
 * message's id takes precedence, and its sending state is mapped to the message state. Otherwise
 * the state is Sent or Read, found by comparing the highest read id seen with the edit id, or with
 * the message id when there is no edit.
 */
using App.ViewModels;
using App.Core;
using App.Utils;
using TelleTix.Core.Messages;

namespace TelleTix.Core.Model
{
    public class MessageDeliveryState : ObservableObject
    {
        readonly QuaritroUserModel _user;

        public MessageDeliveryState(long id, QuaritroUserModel user, long maxId, long editId = 0)
        {
            _user = user;

            Id = id;

            EditId = editId;

            UpdateState(maxId);
        }

        public void SetEditId(long editId)
        {
            // Only a larger edit id is accepted; an equal or older one leaves both EditId and
            // State unchanged.
            if (editId > EditId)
            {
                EditId = editId;
                UpdateState();
            }
        }

        public void UpdateState(long maxReadId = 0)
        {
            // A pending edit is looked up before a plain send, so an edit in progress decides the
            // state even after the original was sent.
            var q = _user.MessageSendingQueue.GetPendingEditFor(Id) ?? _user.MessageSendingQueue.GetSendingFor(Id);

            if (q != null)
            {
                State = q.SendingState.ToMessageState();
            }
            else
            {
                // The read mark only grows, so calls with the default 0, as from SetEditId, keep
                // the last known mark.
                if (maxReadId > _maxReadId)
                {
                    _maxReadId = maxReadId;
                }

                // Example: with read id 120, message 125 is Sent and message 118 is Read; message 118
                // edited as 125 is Sent.
                State = _maxReadId < ReadStateId ? MessageStates.Sent : MessageStates.Read;
            }
        }

        public long Id { get; set; }
        public long EditId { get; set; }

        MessageStates _state;

        public MessageStates State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        long _maxReadId;
        
        long ReadStateId => EditId == 0 ? Id : EditId;
    }
}
