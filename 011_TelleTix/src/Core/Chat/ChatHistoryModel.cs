using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.FilePicker;
using DynamicData;
using DynamicData.Kernel;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Checkin;
using TelleTix.Core.Caching;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// The whole history with one correspondent: messages, transfers and invoices both ways, each
    /// from its own source, shown together in Items. Loading waits until every source has its
    /// page, so the sources' items appear together.
    /// </summary>
    public class ChatHistoryModel : ObservableObject
    {
        private readonly QuaritroUserModel _user;
        private readonly MessageSource _messages;
        private readonly TransSource _trans;
        private readonly InInvoicesSource _inInvoices;
        private readonly OutInvoicesSource _outInvoices;
        private readonly IChatHistorySource[] _sources;
        private readonly Dictionary<long, MessageDeliveryState> _deliveryStates = new Dictionary<long, MessageDeliveryState>();
        private readonly object _initLock = new object();
        private Task _initTask;
        private long _maxReadId;
        private DateTime? _lastIncomeItemDate;

        public event EventHandler<HistoryAddedEA> OnAdded;
        public event EventHandler<HistoryReadEA> OnRead;

        public ChatHistoryModel(string wmid, IAsyncCache cache, QuaritroUserModel user, IQuaritroPlatform quaritro)
        {
            Wmid = wmid;
            _user = user;
            _messages = new MessageSource(this, user, wmid, new ChatHistoryMessageCache(wmid, user, cache));
            _trans = new TransSource(user, wmid, new ChatHistoryTransCache(wmid, user, cache));
            _inInvoices = new InInvoicesSource(user, wmid, new ChatHistoryInInvoiceCache(wmid, user, cache));
            _outInvoices = new OutInvoicesSource(user, wmid, new ChatHistoryOutInvoiceCache(wmid, user, cache));
            _sources = new IChatHistorySource[] { _messages, _trans, _inInvoices, _outInvoices };
            foreach (var source in _sources)
            {
                source.OnAdded += (s, e) => OnAdded?.Invoke(this, e);
                source.PropertyChanged += SourceOnPropertyChanged;
            }

            Items = _sources.Select(x => x.Items.Connect().RemoveKey()).ToList().Or().AsObservableList();
        }

        public string Wmid { get; }

        public string Nick { get; set; }

        public IObservableList<ChatHistoryItem> Items { get; }

        /// <summary>
        /// The latest incoming item date over all sources.
        /// </summary>
        public DateTime? LastIncomeItemDate
        {
            get => _lastIncomeItemDate;
            private set => SetProperty(ref _lastIncomeItemDate, value);
        }

        public string GetNick()
        {
            return Nick;
        }

        private void SourceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IChatHistorySource.LastIncomeItemDate))
            {
                LastIncomeItemDate = _sources.Max(x => x.LastIncomeItemDate);
            }
        }

        public ChatHistorySource<T> GetSource<T>()
        {
            return _sources.OfType<ChatHistorySource<T>>().FirstOrDefault();
        }

        /// <summary>
        /// Loads the cached history and then the server's, once; a failed load is tried again by
        /// the next call.
        /// </summary>
        public Task Init()
        {
            lock (_initLock)
            {
                if (_initTask == null || _initTask.IsFaulted || _initTask.IsCanceled)
                {
                    _initTask = InitImpl();
                }

                return _initTask;
            }
        }

        private async Task InitImpl()
        {
            await Task.WhenAll(_sources.Select(x => x.InitFromCache())).ConfigureAwait(false);
            await LoadTogether((s, loaded, all) => s.InitFromApi(loaded, all)).ConfigureAwait(false);
            // The read mark only colours delivery states, so failing to get it does not fail the load.
            var state = await ApiExceptionIgnoreTaskHelper.Wrap(_user.RecentMessages.GetChatState(Wmid)).ConfigureAwait(false);
            UpdateReadId(state?.MaxReadMsgId ?? 0);
        }

        public Task LoadHistory()
        {
            return LoadTogether((s, loaded, all) => s.LoadHistory(loaded, all));
        }

        /// <summary>
        /// Every source loads its page; the pages are applied only once all of them have arrived.
        /// </summary>
        private async Task LoadTogether(Func<IChatHistorySource, TaskCompletionSource<bool>, TaskCompletionSource<bool>, Task> load)
        {
            var loaded = _sources.Select(x => new TaskCompletionSource<bool>()).ToArray();
            var allLoaded = new TaskCompletionSource<bool>();
            var tasks = _sources.Select((x, i) => load(x, loaded[i], allLoaded)).ToArray();
            await Task.WhenAll(loaded.Select(x => x.Task)).ConfigureAwait(false);
            allLoaded.SetResult(true);
            await Task.WhenAll(tasks).ConfigureAwait(false);
        }

        /// <summary>
        /// With throwErrors false a failed load is only logged.
        /// </summary>
        public async Task LoadNewItems(bool throwErrors)
        {
            try
            {
                await Task.WhenAll(_sources.Select(x => x.LoadNewItems())).ConfigureAwait(false);
            }
            catch (Exception ex) when (!throwErrors)
            {
                Logger.Exception(this, ex);
            }
        }

        public Task OnNewItem()
        {
            return Task.WhenAll(_sources.Select(x => x.OnNewItem()));
        }

        public Task OnNewItem<T>(long id)
        {
            return GetSource<T>()?.OnNewItem(id) ?? Task.CompletedTask;
        }

        /// <summary>
        /// Loads a newly announced item of type T. With onlyIfInitiated a history never opened is
        /// left to load when it opens; with requireUnseen an id already loaded is not fetched
        /// again. Errors are logged only.
        /// </summary>
        public async Task OnNewItemIgnoreErrors<T>(long id, bool onlyIfInitiated = true, bool requireUnseen = true)
        {
            var source = GetSource<T>();
            if (source == null || (onlyIfInitiated && !source.DataInitiated) || (requireUnseen && id > 0 && id <= source.MaxLoadedId))
            {
                return;
            }

            try
            {
                await source.OnNewItem(id).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        public Task OnClear<T>()
        {
            return GetSource<T>()?.Clear() ?? Task.CompletedTask;
        }

        /// <summary>
        /// Sends the read marks of all sources in one request and tells listeners the chat was
        /// read; nothing is sent when nothing new was shown.
        /// </summary>
        public async Task MarkReadIfNeeded()
        {
            try
            {
                var items = _sources.SelectMany(x => x.MarkReadIfNeeded()).ToList();
                if (items.Count > 0)
                {
                    await _user.RecentMessages.MarkCorrItemsRead(Wmid, items).ConfigureAwait(false);
                    OnRead?.Invoke(this, new HistoryReadEA { Wmid = Wmid });
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        public Task<MessageSendResult> SendMessage(string text, long quoteId = 0, string quoteText = null)
        {
            return Send(_user.MessageSendingQueue.Add(Wmid, GetNick(), text, quoteId, quoteText));
        }

        public Task<MessageSendResult> SendFile(FileData file, string description, long size, string storedFileName)
        {
            return Send(_user.MessageSendingQueue.Add(Wmid, GetNick(), file, description, size, storedFileName));
        }

        /// <summary>
        /// The queued item shows in the chat at once and is replaced by the message once sent.
        /// </summary>
        private Task<MessageSendResult> Send(MessageSendingQueueItem item)
        {
            _messages.Add(new SendingChatHistoryItem(_user, this, item));
            return item.SentTask;
        }

        public async Task RequestLocation(LocationRequestType type)
        {
            var id = await _user.RecentMessages.SendLocationRequest(Wmid, type).ConfigureAwait(false);
            await OnNewItem<TalvoTorWebModelsMessagesMessage>(id).ConfigureAwait(false);
        }

        public async Task RejectLocationRequest(long id)
        {
            await _user.RecentMessages.RejectLocationRequest(id).ConfigureAwait(false);
            // Answered, the request is no longer active, in the chat opened again and in the cache
            // saved with the refusal loaded next.
            _messages.Items.Lookup(id).IfHasValue(x => x.Message.IsActive = false);
            await OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(0, true, false).ConfigureAwait(false);
        }

        public async Task RejectAuthRequest(long id)
        {
            await _user.Correspondents.RejectAuthRequest(id).ConfigureAwait(false);
            await OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(0, true, false).ConfigureAwait(false);
        }

        /// <summary>
        /// One state object per message id, kept up to date with the correspondent's read mark.
        /// </summary>
        public MessageDeliveryState GetDeliveryState(long id)
        {
            lock (_deliveryStates)
            {
                if (!_deliveryStates.TryGetValue(id, out var state))
                {
                    state = new MessageDeliveryState(id, _user, _maxReadId);
                    _deliveryStates[id] = state;
                }

                return state;
            }
        }

        private void UpdateReadId(long maxReadId)
        {
            lock (_deliveryStates)
            {
                _maxReadId = Math.Max(_maxReadId, maxReadId);
                foreach (var state in _deliveryStates.Values)
                {
                    state.UpdateState(_maxReadId);
                }
            }
        }
    }
}
