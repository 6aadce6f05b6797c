/*
 * Keeps a paged, observable list of one user's notifications, fed by the user's notification
 * source. Load fills the first page, or the locally cached recent items. LoadMore appends older
 * pages below the smallest id. OnNewMessage and LoadNewMessages append newer pages above the
 * largest id until the list reaches the highest pushed id. A shared State object is locked around
 * every read and write of its flags, so only one new-message loop runs at a time. Per-item actions
 * call the source first and only then patch the local list.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Exceptions;
using DynamicData;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Notifications;
using TelleTix.Extensions;
using TelleTix.IncomingEvents;
using System.Threading;
using IO.Swagger.Model;
using Api.Core;
using Api.Core.Exceptions;
using System.Collections.Generic;

namespace TelleTix.Models.Notifications
{
    /// <summary>
    /// Flags shared by concurrent loads; ListModel locks this instance itself before it reads or
    /// writes any of them.
    /// </summary>
    public class State
    {
        /// <summary>
        /// Highest id announced by a push; OnNewMessage only ever raises it.
        /// </summary>
        public long PushedMessageId { get; set; }

        public bool IsNewMessagesLoading { get; set; }

        public bool IsHistoryLoading { get; set; }
    }

    public class NotificationViewModel
    {
        private readonly QuaritroUserModel _user;

        public NotificationViewModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public string Code { get; set; }

        public string Text { get; set; }

        public bool CanSendToSite{ get; set; }

        public long Id { get; set; }

        /// <summary>
        /// Copies the code first, then shows a toast with the code formatted into it.
        /// </summary>
        public void CopyCode()
        {
            Resolver.Resolve<IClipboardService>().CopyToClipboard(Code);

            UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, Code));
        }

        /// <summary>
        /// The toast appears only after the push succeeds; an ApiCallException is passed to Handle,
        /// and other exceptions reach the caller.
        /// </summary>
        public async Task SendToSite()
        {
            try
            {
                await _user.NotificationsSource.PushAnswer(Id);

                UserDialogsHelper.Toast(SR.Notifications_List_AnswerPushed);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle();
            }
        }

        /// <summary>
        /// Queued on the thread pool and not awaited, so the method returns before the request
        /// finishes and reports no result.
        /// </summary>
        public void MarkAsRead()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(
                async (s) => await PushActionHelper.MarkNotificationRead(_user.UserName, Id).ConfigureAwait(false));
        }
    }


    public class ListModel : Model
    {
        public int PageSize { get; set; }

        public SourceList<TalvoTorWebModelsNotificationsNotificationModel> Items { get; } = new SourceList<TalvoTorWebModelsNotificationsNotificationModel>();

        /// <summary>
        /// PageSize starts at 50 and can be changed before loading; all requests use the source
        /// taken from the user.
        /// </summary>
        public ListModel(QuaritroUserModel user)
        {
            _dao = user.NotificationsSource;
            PageSize = 50;
            _state = new State();
        }

        /// <summary>
        /// Set when a response brings fewer than PageSize items, which means no older notifications
        /// remain.
        /// </summary>
        private bool _fullHistoryLoaded;
        /// <summary>
        /// Becomes true only after a non-cache Load, so LoadMore does nothing before that.
        /// </summary>
        private bool _allowLoadHistory;
        private bool CanLoadHistory()
        {
            return _allowLoadHistory && !_state.IsHistoryLoading && !_fullHistoryLoaded;
        }

        /// <summary>
        /// Keeps the larger of the stored and the given id: with 120 stored, OnNewMessage(100)
        /// leaves 120, and the default 0 never changes it. A load starts in either case.
        /// </summary>
        public Task OnNewMessage(long id = 0)
        {
            lock (_state)
            {
                if (_state.PushedMessageId < id)
                    _state.PushedMessageId = id;
            }

            return LoadNewMessages();
        }

        public Task LoadNewMessages()
        {
            return Task.Run(StartLoadingNewMessages);
        }

        /// <summary>
        /// Zero for an empty list, so GetNew then asks from the very start.
        /// </summary>
        long CurrentMaxId => Items.Count == 0 ? 0 : Items.Items.Max(x => x.Id);

        private readonly NotificationsMemoryCachedSource _dao;
        private readonly State _state;

        /// <summary>
        /// A second caller returns at once while a loop is running. The loop fetches page after
        /// page until the list's max id reaches the pushed id. For example, with a max of 100 and a
        /// pushed id of 180, pages reaching 150 and then 180 end it after two rounds.
        /// </summary>
        private async Task StartLoadingNewMessages()
        {
            lock (_state)
            {
                if (_state.IsNewMessagesLoading)
                    return;

                _state.IsNewMessagesLoading = true;
            }

            try
            {                
                while (true)
                {
                    var previousMaxId = CurrentMaxId;
                    long previousPushedId;
                    lock (_state)
                        previousPushedId = _state.PushedMessageId;
                    await LoadNewMessagesImpl().ConfigureAwait(false);

                    lock (_state)
                    {
                        // If a page brings no newer id while the pushed id is still higher, the
                        // loop stops instead of repeating, unless a newer push came in meanwhile.
                        if (CurrentMaxId >= _state.PushedMessageId || (CurrentMaxId <= previousMaxId && _state.PushedMessageId == previousPushedId))
                            break;
                    }
                }
            }
            catch (System.Exception)
            { 
                //do nothing
            }
            finally
            {
                lock(_state)
                    _state.IsNewMessagesLoading = false;
            }
         }
        
        /// <summary>
        /// Asks for up to PageSize items newer than the current max id and appends them unchanged.
        /// </summary>
        private async Task LoadNewMessagesImpl()
        {
            var id = CurrentMaxId;
            
            var res = await _dao.GetNew(id, PageSize).ConfigureAwait(false);

            Items.AddRange(res);
        }

        /// <summary>
        /// CacheOnly gives the stored recent items to Items.Update and leaves both history flags as
        /// they were. Other modes fetch the newest page from id 0.
        /// </summary>
        public override async Task Load(ApiRequestMode mode)
        {
			if (mode == ApiRequestMode.CacheOnly)
            {
                var serverResponse2 = await this._dao.GetLocalStoredRecent(this.PageSize).ConfigureAwait(false);
                Items.Update(serverResponse2);
            }
            else
            {
                var serverResponse = await _dao.GetNew(0, PageSize).ConfigureAwait(false);

                var res = serverResponse;
                if (res.Any())
                {
                    // When the fresh page overlaps the list, only ids not already present are
                    // appended, so older loaded pages stay. With no overlap, the whole page goes
                    // to Items.Update.
                    if (Items.Items.Any(x => res.Any(y => y.Id == x.Id)))
                    {
                        var newItems = res.Where(x => Items.Items.All(i => i.Id != x.Id)).ToList();
                        if (newItems.Count > 0)
                        {
                            Items.AddRange(newItems);
                        }
                    }
                    else
                    {
                        Items.Update(res);
                    }
                }

                // Based on the list's count, not the page's: 30 items with a PageSize of 50 means
                // there is no more history.
                _fullHistoryLoaded = Items.Count < PageSize;
                _allowLoadHistory = true;
            }
        }

        /// <summary>
        /// Returns early unless a non-cache Load has run, no history load is active and history is
        /// not exhausted. The loading flag is checked again under the lock.
        /// </summary>
        public async Task LoadMore()
        {
            if (!CanLoadHistory())
                return;

            try
            {
                lock (_state)
                {
                    if (_state.IsHistoryLoading)
                        return;

                    _state.IsHistoryLoading = true;
                }

                // Older pages are requested below the smallest id present; on an empty list, Min
                // throws InvalidOperationException.
                var id = Items.Items.Min(x => x.Id);

                var res = await _dao.GetHistory(id, PageSize).ConfigureAwait(false);

                _fullHistoryLoaded = res.Count < PageSize;

                if (res.Any())
                {
                    Items.AddRange(res);
                }
            }
            finally
            {
                lock (_state)
                    _state.IsHistoryLoading = false;
            }
        }


        /// <summary>
        /// Does nothing on an empty list; otherwise passes the largest id to the source, then
        /// clears the local list.
        /// </summary>
        public async Task DeleteAll()
        {
            if (Items.Items.Any())
            {
                await _dao.Delete(Items.Items.Max(x => x.Id)).ConfigureAwait(true);
                Items.Clear();
            }
        }

        /// <summary>
        /// Returns the ids that were flipped to read, or null when none were new. The source gets
        /// the largest new id.
        /// </summary>
        public async Task<List<long>> MarkAllRead()
        {
            var newMsgs = Items.Items.Where(x => x.IsNew).ToList();
            if (newMsgs.Any())
            {
                await _dao.MarkAllRead(newMsgs.Max(x => x.Id)).ConfigureAwait(true);

                newMsgs.ForEach(x =>
                {
                    x.IsNew = false;
                });

                return newMsgs.Select(x => x.Id).ToList();
            }

            return null;
        }

        /// <summary>
        /// The source is called first, so if it throws, the local list is left unchanged; an id not
        /// in the list is ignored locally.
        /// </summary>
        public async Task Delete(long id)
        {
            await _dao.Delete(id).ConfigureAwait(true);
            var i = Items.Items.FirstOrDefault(x => x.Id == id);
            if (i != null)
                Items.Remove(i);
        }

        /// <summary>
        /// After the source call, clears CanSendToSite on the matching item if the list holds it.
        /// </summary>
        public async Task PushAnswer(long id)
        {
            await _dao.PushAnswer(id).ConfigureAwait(true);
            var i = Items.Items.FirstOrDefault(x => x.Id == id);
            if (i != null)
            {
                i.CanSendToSite = false;
            }
        }
    }
}
