/*
 * Drives one conversation screen, keyed by DataSource.Wmid. Initialize gets the shared history and
 * typing-state models, runs BindModel on a background task and starts history init. LoadData
 * awaits both, then sets the title, permissions and draft text and marks messages read. BindModel
 * turns history entries into sorted ChatItem rows (Items) and day groups (Groups), and wires
 * reactive updates for the subtitle, NoMessages and the outgoing typing signal. Text, files,
 * audio, contacts and locations are all sent through the history model, and failures are reported
 * by CheckSendMessageResult. Scroll callbacks from the view maintain _viewPosition, scroll down on
 * new items and request older pages near the top.
 */
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Exceptions;
using App.Core.FilePicker;
using App.Core.Model;
using App.Core.Popup;
using App.Extensions;
using App.Utils;
using TelleTix.Core;
using TelleTix.Core.Chat;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Security;
using TelleTix.Core.Settings;
using TelleTix.Core.WmFiles;
using TelleTix.Models;
using TelleTix.Pages;
using DynamicData;
using DynamicData.Alias;
using DynamicData.Binding;
using IO.Swagger.Model;
using Plugin.MediaManager.Abstractions;
using Plugin.MediaManager.Abstractions.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.ViewModels.AuthRequest;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.WmFiles;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views.Messages;
using TalvoTor.Api.Core.Checkin;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using Xamarin.Forms;
using Api.Core.Exceptions;
using Api.Core;
using Plugin.Media.Abstractions;

namespace TelleTix.ViewModels.Messages
{

    /// <summary>
    /// View model for one conversation. IsEqual compares only the correspondent Wmid, so two
    /// instances opened for the same Wmid count as the same screen.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Messages.Chat))]
    public class Chat : DataViewModelBase, ICanQuote
    {
        /// <summary>
        /// Used only to stop media playback in OnViewDisappearing.
        /// </summary>
        private readonly IMediaManager _media;
        private readonly ITelleTixPopupDialogs _popup;
        private readonly QuaritroUserModel _user;
        private readonly IDevicePlatform _device;
        /// <summary>
        /// Not readonly because it is assigned in Initialize. Every command and scroll handler that
        /// touches it therefore needs Initialize to have run first.
        /// </summary>
        private ChatHistoryModel _history;
        /// <summary>
        /// Holds the draft text per Wmid. It is written on every Text change in OnPropertyChanged
        /// and read back in LoadData when DataSource.Text is empty.
        /// </summary>
        private readonly ChatTextStorage _textStorage;
        private readonly AppModel _model;

        /// <summary>
        /// Anchor row that was near the top when an older page was requested. After the page is
        /// inserted, OnItemsChanged scrolls back to this row so the visible position does not jump.
        /// </summary>
        private ChatItem _currentLastItem;
        /// <summary>
        /// Bottom means the list is pinned to its last row, and Middle means it is not. It changes
        /// only through SetViewPosition.
        /// </summary>
        private ViewPosition _viewPosition;
        private ReadOnlyObservableCollection<ChatItem> _items;
        /// <summary>
        /// Built once so the same delegate instance can be added in LoadData and OnViewAppearing
        /// and removed in OnDetached and OnViewDisappearing. Removing a different instance would
        /// leave the subscription in place.
        /// </summary>
        private readonly EventHandler<EventArgs> _onAppResumeFn;
        /// <summary>
        /// Typing, file-sending and audio-recording state for this Wmid. Obtained in Initialize, it
        /// is both updated from this screen and read for the title subtitle.
        /// </summary>
        private WmSignalTypingState _wmSignal;

        public AuthState AuthState { get; } = new AuthState();

        /// <summary>
        /// Loads one older history page. Its parameter is the ChatItem to keep in view once the
        /// page arrives.
        /// </summary>
        private readonly Command _loadHistoryCommand;
        /// <summary>
        /// Set by the first OnScrolled(ItemsViewScrolledEventArgs) or OnItemAppearing. Until then
        /// OnItemsChanged does not auto-scroll, ScrollToBottomIfAtBottom does nothing and the
        /// scroll-down button is not updated.
        /// </summary>
        private bool _firstItemAppeared;
        private ChatInitDataSource _dataSource;
        private ReadOnlyObservableCollection<ChatDayGroup> _groups;
        /// <summary>
        /// OnShow refreshes new items at most once per 5000 ms. For example, a resume 3 seconds
        /// after the last refresh is ignored.
        /// </summary>
        private static readonly TimeSpan OnShowUpdatePeriod = TimeSpan.FromMilliseconds(5000);
        /// <summary>
        /// MinValue makes the first OnShow always pass the throttle.
        /// </summary>
        private DateTime _onShowUpdateTime = DateTime.MinValue;
        /// <summary>
        /// Compared with the last PIN unlock time in OnViewAppearing. It is reset each time that
        /// comparison causes a scroll to the bottom.
        /// </summary>
        private DateTime _created = DateTime.UtcNow;
        private ItemsUpdatingScrollMode itemsUpdatingScrollMode;
        /// <summary>
        /// Started in Initialize and awaited in LoadData after the bind and title tasks.
        /// </summary>
        private Task _historyTask;
        /// <summary>
        /// The background BindModel run. LoadData awaits it before marking messages read, so Items
        /// and Groups exist by then.
        /// </summary>
        private Task _asyncBind;

        public ChatInitDataSource DataSource
        {
            get => _dataSource;
            set { _dataSource = value; }
        }

        public ReadOnlyObservableCollection<ChatItem> Items => _items;
        public WmSignalTypingState WmSignal => _wmSignal;

        /// <summary>
        /// Starts true so no page request can start before BindModel sets it. It is set true by
        /// _loadHistoryCommand while an older page loads, and cleared only in OnItemsChanged after
        /// the rows land.
        /// </summary>
        private bool _isHistoryLoading = true;
        /// <summary>
        /// Guards the check-and-set of _isHistoryLoading between the scroll handlers and
        /// OnItemsChanged.
        /// </summary>
        private readonly object _loadingSyncRoot = new object();
        public event EventHandler<MakeVisibleEventArg> OnMakeVisible;
        public event EventHandler<BoolEventArgs> Focus;

        /// <summary>
        /// Creates every command but does not subscribe to anything or touch _history.
        /// History-dependent commands only work after Initialize.
        /// </summary>
        public Chat(AppModel model, QuaritroClientSettings sett,
            IMediaManager media,
            ITelleTixPopupDialogs popup,
            QuaritroUserModel user,
            IDevicePlatform device)
        {
            UseCached = true;
            EnableTitleView = true;
            PopOnInitException = true;
            _model = model;

            // Read once from settings. The same size is passed to every ChatItem created in
            // BindModel.
            FontSize = sett.GetChatFontSize();
            _media = media;
            _popup = popup;
            _user = user;
            _device = device;
            _textStorage = _user.Chats.TextStorage;
            Title = Resx.SR.Chat_Title;
            Placeholder = Resx.SR.Chat_TypeText;
            ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepLastItemInView;
            ClearQuotedItemCommand = new Command(() =>
            {
                QuotedItem = null;
            });

            // Clears all three outgoing signal states before sending. Setting Text to null empties
            // the input, and through OnPropertyChanged it also saves an empty draft and recomputes
            // CanSend.
            SendCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    IsSending = true;
                    _wmSignal.UpdateTypingState(false);
                    _wmSignal.UpdateSendingFileState(false);
                    _wmSignal.UpdateRecordingAudioState(false);
                    DoSendMessage();
                    Text = null;
                }
                finally
                {
                    IsSending = false;
                }

                // The Focus event is raised 25 ms after the send, by which time IsSending has
                // already returned to false.
                await Task.Delay(25).ConfigureAwait(true);
                FocusInput();
            }, (o) => CanSend);

            _loadHistoryCommand = new ApiCallCommand(this, async (x) =>
             {
                 // The check and the set happen under one lock, so only one older-page load runs
                 // at a time. Requests that arrive while the flag is true return at once. The flag
                 // is cleared in OnItemsChanged, not when LoadHistory completes.
                 lock (_loadingSyncRoot)
                 {
                     if (_isHistoryLoading)
                     {
                         return;
                     }
                     _isHistoryLoading = true;
                     _currentLastItem = (ChatItem)x;
                 }

                 await _history.LoadHistory().ConfigureAwait(false);
             });

            // The task is created first so that SetIsBusy and UnsetIsBusy receive the same
            // instance. The finally block clears the busy marker even if the load throws.
            PullToRefreshCommand = new ApiCallCommand(async () =>
            {
                var t = _history.LoadNewItems(true);
                try
                {
                    SetIsBusy(t);
                    await t.ConfigureAwait(true);
                }
                finally
                {
                    UnsetIsBusy(t);
                }

            });

            // Builds the attachment sheet. The photo entry appears only when a camera is available
            // and taking photos is supported, and the gallery entry only when picking is
            // supported. The file, contact, location, location-request, invoice and transfer
            // entries are always added.
            AttachCommand = new ApiCallCommand(async () =>
            {
                var pd = Resolver.Resolve<ITelleTixPopupDialogs>();
                var m = Resolver.Resolve<Plugin.Media.Abstractions.IMedia>();
                List<DetailsListItemBase> lst = new List<DetailsListItemBase>();
                if (m.IsCameraAvailable && m.IsTakePhotoSupported)
                {
                    lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_Photo, Actions.Photo, async () =>
                    {
                        // IMedia is resolved again when the entry is tapped. DoSendFile sets the
                        // sending-file signal for the whole pick-and-send.
                        await DoSendFile(() => Resolver.Resolve<Plugin.Media.Abstractions.IMedia>().TakePhoto(CameraDevice.Rear)).ConfigureAwait(false);
                    }));
                }
                if (m.IsPickPhotoSupported)
                {
                    lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_ImageOrVideo, ImageHelper.Files.Image, async () =>
                    {
                        await DoSendFile(() => Resolver.Resolve<Plugin.Media.Abstractions.IMedia>().PickImageOrVideo(true)).ConfigureAwait(false);
                    }));
                }
                lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_File, ImageHelper.Files.Default, async () =>
                {
                    await DoSendFile(() => Resolver.Resolve<IFilePicker>().PickFilesWithPermissions()).ConfigureAwait(false);
                }));
                lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_Contact, Actions.Correspondents, async () =>
                {
                    // Opens the contact picker and sets its Callback. The chosen contact is sent
                    // as text 50 ms after the callback fires.
                    await Navigation.PushAsync<Contact>((vm, p) =>
                    {
                        vm.Callback = async (item) =>
                            {
                                await Task.Delay(50).ConfigureAwait(false);
                                SendContact(item);
                            };
                    }).ConfigureAwait(false);
                }));
                lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_Location, Actions.Location, async () =>
                {
                    List<DetailsListItemBase> subLst = new List<DetailsListItemBase>();
                    // A msgId of 0 makes SendLocation send a new location rather than accept an
                    // existing request. The three entries differ only in the request kind.
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationOnlyRequest, Actions.SendLocation, async () =>
                    {
                        await SendLocation(0, LocationRequestType.None, true).ConfigureAwait(false);
                    }));
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationRequestWithPhoto, Actions.SendLocationWithPhoto, async () =>
                    {
                        await SendLocation(0, LocationRequestType.PhotoRequest, true).ConfigureAwait(false);
                    }));
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationRequestWithVideo, Actions.SendLocationWithVideo, async () =>
                    {
                        await SendLocation(0, LocationRequestType.VideoRequest, true).ConfigureAwait(false);
                    }));
                    await pd.BottomActionSheet(subLst, Resx.SR.Chat_AttachmentType_LocationSendSubmenuTitle).ConfigureAwait(false);
                }));
                lst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationRequest, Actions.SendLocation, async () =>
                {
                    List<DetailsListItemBase> subLst = new List<DetailsListItemBase>();
                    // These entries ask the correspondent for a location of the given kind through
                    // the history model. Nothing is sent from this device's location.
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationOnlyRequest, Actions.SendLocation, new ApiCallCommand(async () =>
                    {
                        await _history.RequestLocation(LocationRequestType.None).ConfigureAwait(false);
                    })));
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationRequestWithPhoto, Actions.SendLocationWithPhoto, new ApiCallCommand(async () =>
                    {
                        await _history.RequestLocation(LocationRequestType.PhotoRequest).ConfigureAwait(false);
                    })));
                    subLst.Add(new ActionListItem(Resx.SR.Chat_AttachmentType_LocationRequestWithVideo, Actions.SendLocationWithVideo, new ApiCallCommand(async () =>
                    {
                        await _history.RequestLocation(LocationRequestType.VideoRequest).ConfigureAwait(false);
                    })));
                    await pd.BottomActionSheet(subLst, Resx.SR.Chat_AttachmentType_LocationRequestSubmenuTitle).ConfigureAwait(false);
                }));
                // The invoice and transfer entries navigate to their target view models. Each
                // target is configured with this chat's Wmid.
                lst.Add(new ActionListItem<OutgoingInvoices.Create>(Resx.SR.Correspondent_Details_Send_Invoice, (t, p) =>
                {
                    t.SkipInvoiceDetailsPage = true;
                    t.DataSource = new CreateInvoiceDataSource(DataSource.Wmid);
                })
                { ImagePath = Actions.SendInvoice });
                lst.Add(new ActionListItem<WmToPurse.Index>(Resx.SR.Correspondent_Details_Send_DorvaTo, (t, p) =>
                {
                    t.DataSource = new WmToPurseDataSource { CorrWmid = DataSource.Wmid };
                })
                { ImagePath = Actions.SendWm });

                await pd.BottomActionSheet(lst, Resx.SR.Chat_AttachmentType_Select).ConfigureAwait(false);
            });

            ScrollToBottomCommand = new Command(ScrollToBottom);

            // The parameter must be a FileData[], because the cast throws otherwise. LoadData also
            // executes this command with DataSource.Files.
            FileDroppedCommand = new ApiCallCommand(async (c) =>
            {
                await OnFileDropped((FileData[])c).ConfigureAwait(false);
            });

            // The parameter is treated as the recorded audio Stream (see OnAudioRecord).
            RecordAudioCommand = new ApiCallCommand(async (x) =>
            {
                await OnAudioRecord(x).ConfigureAwait(false);
            });

            _onAppResumeFn = WeakEventHandler.Wrap<EventArgs, AppModel>(OnAppResume, model, (m, h) => m.OnAppResume -= h);
        }

        /// <summary>
        /// Must run before LoadData. It starts BindModel on the thread pool and starts history
        /// init, but awaits neither; LoadData awaits both.
        /// </summary>
        public override Task Initialize()
        {
            _history = _user.Chats.GetHistoryModel(DataSource.Wmid);
            _wmSignal = _user.Chats.GetTypingState(DataSource.Wmid);

            _user.Notifications.WmSignal.StartIfNeeded();
            TitleViewImage = DataSource.Wmid.GetCorrIcon();
            TitleViewTapCommand = NavigationHelper.CreateNavigateWmidCommand(DataSource.Wmid);
            _asyncBind = Task.Run(BindModel);
            _historyTask = _history.Init();

            return base.Initialize();
        }

        /// <summary>
        /// Runs on a background thread via Task.Run. History items are mapped one to one into
        /// ChatItem rows (ni), and both Items and Groups are built from that one list, so the two
        /// views always show the same rows.
        /// </summary>
        private void BindModel()
        {
            var ni = _history.Items.Connect().MyTransform(
                x => ChatItem.Create(x, this, _history, _user, FontSize)).AsObservableList();
            RegisterSubscriptions(ni);

            // Rows are ordered by Date and then GroupOrder. Two rows with the same date keep a
            // fixed order through GroupOrder.
            var fast = ni.Connect()
                .Sort(SortExpressionComparer<ChatItem>.Ascending(x => x.Date).ThenByAscending(x => x.GroupOrder))
                .BindFast(out _items, true, 25);
            RegisterSubscriptions(fast.Subscribe());

            RegisterSubscriptions(_items.ObserveCollectionChanges().Subscribe(x =>
            {
                OnItemsChanged(x);
            }));

            // An empty history leaves page requests blocked until the first Add or Reset in
            // OnItemsChanged clears the flag. A non-empty history allows them right away.
            _isHistoryLoading = _history.Items.Count == 0;

            // Each distinct DateGroup becomes one ChatDayGroup titled with DatePrettify, and
            // groups are ordered by date. DisposeMany disposes groups when they are removed and
            // when the subscription ends.
            var gchanges = ni.Connect()
                .GroupOnProperty(x => x.DateGroup)
                .MyTransform(g =>
                {
                    var groupTitle = g.GroupKey.DatePrettify();
                    return new ChatDayGroup(g.GroupKey, g.List) { Title = groupTitle, ShortGroupName = groupTitle };
                })
                .Sort(SortExpressionComparer<ChatDayGroup>.Ascending(x => x.Date))
                .MyObserveOnDispatcher();
            var gSubscriptions = gchanges
                .BindFast(out var groups, true, 25)
                .DisposeMany()
                .Subscribe();

            RegisterSubscriptions(gSubscriptions);

            Groups = groups;

            // The bool payloads are not used. Any change to the three activity dates or to the
            // three typing flags re-runs SetLastSeen on the dispatcher.
            var activityDateChanged = this.MyWhenAnyPropertyChanged(nameof(LastActivityDate)).Select(x => true);
            var wmsActivityDateChanged = _wmSignal.MyWhenAnyPropertyChanged(nameof(WmSignalTypingState.ActivityDate)).Select(x => true);
            var incomeDateChanged = _history.MyWhenAnyPropertyChanged(nameof(ChatHistoryModel.LastIncomeItemDate)).Select(x => true);
            var typingstateChanged = _wmSignal.MyWhenAnyPropertyChanged(
                nameof(WmSignalTypingState.IsTyping),
                nameof(WmSignalTypingState.IsSendingFile),
                nameof(WmSignalTypingState.IsRecordingAudio)).Select(x => false);

            RegisterSubscriptions(activityDateChanged
                .Merge(wmsActivityDateChanged)
                .Merge(incomeDateChanged)
                .Merge(typingstateChanged)
                .MyObserveOnDispatcher().Subscribe(_ =>
                {
                    SetLastSeen();
                }));

            // NoMessages is true only when the history is empty and DataLoaded is set. It is
            // recomputed whenever either of them changes.
            RegisterSubscriptions(
                this.MyWhenAnyPropertyChanged(nameof(DataLoaded)).Select(t => _history.Items.Count == 0 && t.DataLoaded)
                .Merge(_history.Items.CountChanged.Select(x => x == 0 && DataLoaded))
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.NoMessages));

            //User is typing
            var textChanged = this.MyWhenAnyPropertyChanged(nameof(Text))
                .Where(x => !string.IsNullOrEmpty(Text))
                .Skip(1);
            // A non-empty text change reports typing as true. Skip(1) drops the first such change.
            var textFilled = textChanged.Select(_ => true);

            // Each change starts a new 1500 ms timer, and Switch discards the previous one, so
            // false is sent 1.5 s after the last change. Changes at 0 ms and 1000 ms send true and
            // true, then false at 2500 ms.
            var noTextChanges = textChanged
                .Select(_ => Observable.Timer(TimeSpan.FromMilliseconds(1500)))
                .Switch().Select(_ => false);

            RegisterSubscriptions(textFilled.Merge(noTextChanges).Subscribe(_wmSignal.UpdateTypingState));
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Cache-only loads do nothing here. The toolbar, title, draft and subscriptions are
            // set up only on a load that may reach the web.
            if (mode == ApiRequestMode.CacheOnly)
            {
                return;
            }

            var showFilesCmd = new Command(async () =>
            {
                await Navigation.PushAsync<ContactsRoot>((v, page) =>
                {
                    v.FolderId = DataSource.Wmid;
                    v.Wmid = DataSource.Wmid;
                }).ConfigureAwait(false);
            });

            var clearHistoryCmd = new ApiCallCommand(async () =>
            {
                var res = await Resolver.Resolve<ITelleTixPopupDialogs>()
                .Confirm(new ConfirmConfig()
                {
                    Title = Resx.SR.Chat_DoYouReallyWantToClearHistory,
                    CheckBox = true,
                    CbLabel = Resx.SR.Chat_AlsoRemoveHistoryForCorr,
                });

                // res.CheckBox carries the dialog's option to also remove the history for the
                // correspondent. The local history model is cleared after the server call returns.
                if (res.Confirm)
                {
                    await _user.RecentMessages.DeleteMessageHistory(DataSource.Wmid, res.CheckBox)
                        .ConfigureAwait(true);

                    _history.OnClear<TalvoTorWebModelsMessagesMessage>();
                }
            });

            var audioCallCmd = new ApiCallCommand(async () =>
            {
                await WmVideoRoomViewModel.OpenRoom(_user, DataSource.Wmid, true, DataSource.Nick).ConfigureAwait(false);
                //Add chat message about cal with accepted state
                _history.OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(0L, true, false);
            });

            // Differs from audioCallCmd only in passing false instead of true as OpenRoom's third
            // argument.
            var videoCallCmd = new ApiCallCommand(async () =>
            {
                await WmVideoRoomViewModel.OpenRoom(_user, DataSource.Wmid, false, DataSource.Nick).ConfigureAwait(false);
                //Add chat message about cal with accepted state
                _history.OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(0L, true, false);
            });

            // The call buttons are hidden when the chat is with the signed-in user's own Wmid.
            if (DataSource.Wmid != _user.UserName)
            {
                ToolbarItems.Add(new ToolbarItem()
                {
                    Text = Resx.SR.Correspondent_Details_AudioCall,
                    IconImageSource = "assets/all/toolbar/toolbar_audio.png",
                    Command = audioCallCmd,
                    Order = GetSecondaryItemOrder(),
                });
                ToolbarItems.Add(new ToolbarItem()
                {
                    Text = Resx.SR.Correspondent_Details_VideoCall,
                    IconImageSource = "assets/all/toolbar/toolbar_video.png",
                    Command = videoCallCmd,
                    Order = GetSecondaryItemOrder(),
                });
            }
            ToolbarItems.Add(new ToolbarItem()
            {
                Text = Resx.SR.Correspondent_Details_History_Files,
                Command = showFilesCmd,
                Order = GetSecondaryItemOrder(),
            });
            ToolbarItems.Add(new ToolbarItem()
            {
                Text = Resx.SR.Chat_ClearHistory,
                Command = clearHistoryCmd,
                Order = GetSecondaryItemOrder(),
            });

            var titleTask = InitTitle();
            var ipTask = InitPermissions();

            // DataSource.Text takes precedence over the saved draft. The saved draft is read only
            // when DataSource.Text is null or empty.
            var textTask = string.IsNullOrEmpty(DataSource.Text)
                ? _textStorage.GetSavedText(DataSource.Wmid)
                : Task.FromResult(DataSource.Text);
            // The task is awaited first, so reading Result afterwards does not block.
            await textTask.ConfigureAwait(true);
            Text = textTask.Result;

            await Task.WhenAll(_asyncBind, titleTask, ipTask).ConfigureAwait(true);
            await _historyTask.ConfigureAwait(true);
            // Calls the history directly, skipping the IsVisible check in the private
            // MarkReadIfNeeded.
            _history.MarkReadIfNeeded();

            // SendOnOpenText is sent only after binding and history init have finished. An empty
            // value sends nothing.
            if (!string.IsNullOrEmpty(DataSource.SendOnOpenText))
            {
                SendMessageWithAuthCheck(DataSource.SendOnOpenText);
            }

            // The resume handler is added here on the first load. OnViewAppearing adds it again on
            // later appearances after DataLoaded is set.
            _model.OnAppResume += _onAppResumeFn;

            // With two or more files, OnFileDropped asks for one confirmation before sending.
            if (DataSource.Files != null && DataSource.Files.Length > 0)
            {
                FileDroppedCommand?.Execute(DataSource.Files);
            }
        }

        /// <summary>
        /// Runs on the thread pool and loads the user record and the correspondent list, ignoring
        /// API errors. It takes the later of the two activity dates, skipping null and MinValue.
        /// Dates of 10:00 and 10:05 give 10:05. If no usable date exists, LastActivityDate is left
        /// unchanged.
        /// </summary>
        private void InitActivityDate()
        {
            ThreadPool.QueueUserWorkItem(async (s) =>
            {
                var userDs = _user.GetUser(DataSource.Wmid);
                var st1 = ApiExceptionIgnoreTaskHelper.Wrap(userDs.Load());
                var st2 = ApiExceptionIgnoreTaskHelper.Wrap(_user.Correspondents.Load());
                await Task.WhenAll(st1, st2).ConfigureAwait(false);

                var src = _user.Correspondents.Data?.FirstOrDefault(x => x.Wmid == DataSource.Wmid);
                var vals = new[] { src?.LastActivityDate, userDs.Data?.LastActivityDate }
                .Where(x => x != null && x != DateTime.MinValue).ToArray();

                if (vals.Length > 0)
                {
                    var max = vals.Max();
                    LastActivityDate = max.Value;
                }
            });
        }

        /// <summary>
        /// The title falls back from the bare Wmid, to Wmid plus DataSource.Nick, to Wmid plus the
        /// nick from the correspondent list. A chat with the user's own Wmid always gets the fixed
        /// favorites title.
        /// </summary>
        private async Task InitTitle()
        {
            var title = DataSource.Wmid;
            if (!string.IsNullOrEmpty(DataSource.Nick))
            {
                title = DataSource.Wmid.GetCorrListItemTitleString(DataSource.Nick);
            }

            InitActivityDate();

            await ApiExceptionIgnoreTaskHelper.Wrap(_user.Correspondents.Load(ApiRequestMode.CacheElseWeb)).ConfigureAwait(false);
            var src = _user.Correspondents.Items.FirstOrDefault(x => x.Wmid == DataSource.Wmid);
            if (src != null)
            {
                title = src.Wmid.GetCorrListItemTitleString(src.Nick);
                // Set only when the Wmid is found in the list. This method never sets it back to
                // false.
                AuthState.IsInCorrList = true;
            }

            // The history nick prefers DataSource.Nick and uses the list nick only when
            // DataSource.Nick is null.
            _history.Nick = DataSource.Wmid.GetCorrListItemTitleString(DataSource.Nick ?? src?.Nick);

            if (DataSource.Wmid == _user.UserName)
            {
                Title = Resx.SR.Chat_Me + " (" + Resx.SR.Chat_Favorites + ")";
            }
            else
            {
                Title = title;
            }
        }

        /// <summary>
        /// Returns a status only for other users' chats. The order is sending file, then recording
        /// audio, then typing. Null means no activity.
        /// </summary>
        private string GetWmSignalStatus()
        {
            if (DataSource.Wmid != _user.UserName)
            {
                if (_wmSignal.IsSendingFile)
                {
                    return Resx.SR.Chat_SendingFile;
                }

                if (_wmSignal.IsRecordingAudio)
                {
                    return Resx.SR.Chat_RecordingAudio;
                }

                if (_wmSignal.IsTyping)
                {
                    return Resx.SR.Chat_Typing;
                }
            }

            return null;
        }

        /// <summary>
        /// A typing status takes precedence. Otherwise the subtitle shows the latest of three
        /// dates, ignoring null and MinValue, converted to local time. With none left, the subtitle
        /// becomes null.
        /// </summary>
        private void SetLastSeen()
        {
            var typingState = GetWmSignalStatus();
            if (!string.IsNullOrEmpty(typingState))
            {
                TitleViewDetails = typingState;
                return;
            }

            var vals = new DateTime?[]
            {
                LastActivityDate,
                _history.LastIncomeItemDate,
                WmSignal.ActivityDate,
            }.Where(x => x != null && x != DateTime.MinValue).ToArray();
            TitleViewDetails = vals.Length == 0
                ? null
                : vals.Max().Value.ToLocalTime().LastSeenPrettify();
        }

        /// <summary>
        /// API errors are ignored, so a null result leaves AuthState.Permissions unchanged.
        /// </summary>
        private async Task InitPermissions()
        {
            var permData = await ApiExceptionIgnoreTaskHelper.Wrap(_user.Correspondents.GetPermissions(DataSource.Wmid)).ConfigureAwait(false);
            if (permData != null)
            {
                AuthState.Permissions = (Api.Portable.Core.UserPermissions)permData.Permissions;
            }
        }

        /// <summary>
        /// This is async void, so exceptions from the draft save are not observed by the caller.
        /// For Text, the draft is saved before CanSend is recomputed.
        /// </summary>
        protected override async void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(Text))
            {
                if (_textStorage != null)
                {
                    await _textStorage.SaveMessageToCache(DataSource.Wmid, Text).ConfigureAwait(false);
                }
                // UpdateCanSend posts its work to the main thread, so calling it after the
                // ConfigureAwait(false) continuation still updates CanSend and the command there.
                UpdateCanSend();
            }
            else if (e.PropertyName == nameof(IsSending))
            {
                UpdateCanSend();
            }
        }

        /// <summary>
        /// Whitespace does not count as text. "   " trims to empty, so CanSend becomes false, and
        /// CanSend is always false while IsSending is true.
        /// </summary>
        private void UpdateCanSend()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var text = Text?.Trim();
                CanSend = !IsSending && !string.IsNullOrEmpty(text);
                SendCommand.ChangeCanExecute();
            });
        }

        private bool _isSending;

        public bool IsSending
        {
            get => _isSending;
            set => SetProperty(ref _isSending, value);
        }

        private bool scrollDownButtonVisible;

        public bool ScrollDownButtonVisible
        {
            get => scrollDownButtonVisible;
            set => SetProperty(ref scrollDownButtonVisible, value);
        }

        public double FontSize { get; }

        private string text;

        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }

        /// <summary>
        /// Its Id and FullText are attached to the next sent message, and it is then set back to
        /// null by DoSendMessage.
        /// </summary>
        private ChatQuotedItem quotedItem;

        public ChatQuotedItem QuotedItem
        {
            get => quotedItem;
            set => SetProperty(ref quotedItem, value);
        }

        private DateTime? lastActivityDate;

        public DateTime? LastActivityDate
        {
            get => lastActivityDate;
            set => SetProperty(ref lastActivityDate, value);
        }

        private ImageSource avatar;

        public ImageSource Avatar
        {
            get => avatar;
            set => SetProperty(ref avatar, value);
        }

        private string placeholder;

        public string Placeholder
        {
            get => placeholder;
            set => SetProperty(ref placeholder, value);
        }

        private bool noMessages;

        public bool NoMessages
        {
            get => noMessages;
            set => SetProperty(ref noMessages, value);
        }

        private bool canSend;

        public bool CanSend
        {
            get => canSend;
            set => SetProperty(ref canSend, value);
        }

        /// <summary>
        /// Differs from AddForward only in the flag passed to ChatQuotedItem. Focus is requested
        /// with refocus set to false.
        /// </summary>
        public void AddRepliedItem(TalvoTorWebModelsMessagesMessage m)
        {
            QuotedItem = new ChatQuotedItem(_user, m, false);
            ScrollToBottomIfAtBottom();
            FocusInput(false);
        }

        public void AddForward(TalvoTorWebModelsMessagesMessage m)
        {
            QuotedItem = new ChatQuotedItem(_user, m, true);
            ScrollToBottomIfAtBottom();
            FocusInput(false);
        }

        /// <summary>
        /// Wraps the trimmed text in q tags and starts it on a new line when the existing text does
        /// not end with one. Text "hi" with t " yo " becomes "hi\n&lt;q&gt;yo&lt;/q&gt;\n", and
        /// empty Text becomes "&lt;q&gt;yo&lt;/q&gt;\n".
        /// </summary>
        public void AddQuote(string t)
        {
            var pref = "<q>{0}</q>\n";
            if (!string.IsNullOrEmpty(Text) && Text.Last() != '\n')
            {
                pref = "\n<q>{0}</q>\n";
            }

            Text += string.Format(pref, t.Trim());
            FocusInput();
        }

        /// <summary>
        /// Uploads the stream under the fixed name voicemsg.wav, sends the uploaded file id to this
        /// Wmid, then asks the history for new items with id 0. A null upload sends nothing. API
        /// errors go to Handle, and all other errors are only logged.
        /// </summary>
        private async Task OnAudioRecord(object o)
        {
            try
            {
                var strm = o as Stream;
                var up = await Resolver.Resolve<IFileUploader>().UploadForSending("voicemsg.wav", strm, strm.Length, null).ConfigureAwait(true);

                if (up != null)
                {
                    await _user.WmFiles.SendAndCheckForAuth(up.Item.Id, DataSource.Wmid).ConfigureAwait(true);
                    await _history.OnNewItem<TalvoTorWebModelsMessagesMessage>(0).ConfigureAwait(false);
                }
            }
            catch (ApiCallException e)
            {
                await e.Handle().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        /// <summary>
        /// No files does nothing. One file goes out with a comment prompt. Several files need one
        /// confirmation and are then sent one at a time without comment prompts.
        /// </summary>
        private async Task OnFileDropped(FileData[] files)
        {
            if (files.Length == 0)
            {
                return;
            }

            if (files.Length == 1)
            {
                await SendFileWithAuthCheck(files[0], true).ConfigureAwait(false);
                return;
            }

            var uname = DataSource.Wmid.GetCorrText(DataSource.Nick);
            var res = await _popup.Confirm(new ConfirmConfig()
            {
                Title = string.Format(Resx.SR.Files_SendFile_ConfirmMultipeTemplate, files.Length, uname),
                Input = false,
                CloseWhenBackgroundIsClicked = true,
            }).ConfigureAwait(true);

            if (res.Confirm)
            {
                foreach (var f in files)
                {
                    await SendFileWithAuthCheck(f, false).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// The finally block resets the sending-file signal even when picking or sending throws. A
        /// single picked file gets the comment prompt, and several do not.
        /// </summary>
        private async Task DoSendFile(Func<Task<List<FileData>>> func)
        {
            try
            {
                _wmSignal.UpdateSendingFileState(true);

                var files = await func().ConfigureAwait(false);
                if (files?.Count > 0)
                {
                    foreach (var f in files)
                    {
                        await SendFileWithAuthCheck(f, files.Count == 1).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                _wmSignal.UpdateSendingFileState(false);
            }
        }

        /// <summary>
        /// Single-file variant. A null result, such as a cancelled pick, sends nothing but still
        /// resets the signal.
        /// </summary>
        private async Task DoSendFile(Func<Task<FileData>> func)
        {
            try
            {
                _wmSignal.UpdateSendingFileState(true);
                var fileData = await func().ConfigureAwait(false);
                if (fileData != null)
                {
                    await SendFileWithAuthCheck(fileData, true).ConfigureAwait(false);
                }
            }
            finally
            {
                _wmSignal.UpdateSendingFileState(false);
            }
        }

        /// <summary>
        /// A msgId of 0 sends a new location, and any other msgId accepts that location request. A
        /// positive result id refreshes the history and returns true. An ApiCallException is
        /// handled and yields false; other exceptions propagate.
        /// </summary>
        public async Task<bool> SendLocation(long msgId, LocationRequestType kind, bool waitPreview = true)
        {
            try
            {
                var res = await WrapWithAuth(() =>
                {
                    var helper = Resolver.Resolve<ChatLocationHelper>();
                    if (msgId == 0)
                    {
                        return helper.SendLocation(DataSource.Wmid, kind, 0, waitPreview);
                    }

                    return helper.AcceptLocationRequest(msgId, kind);
                }).ConfigureAwait(false);

                if (res > 0)
                {
                    await _history.OnNewItem<TalvoTorWebModelsMessagesMessage>(res).ConfigureAwait(false);
                    return true;
                }
            }
            catch (ApiCallException e)
            {
                await e.Handle().ConfigureAwait(false);
            }

            return false;
        }

        /// <summary>
        /// The message is the Wmid alone when the nick is empty or equals the Wmid, and otherwise
        /// "Nick - Wmid". A contact with nick Ann and Wmid 123 sends "Ann - 123".
        /// </summary>
        public void SendContact(CorrListItem item)
        {
            if (item == null)
            {
                return;
            }

            string text;
            if (string.IsNullOrEmpty(item.Nick) || item.Nick == item.Wmid)
            {
                text = item.Wmid;
            }
            else
            {
                text = item.Nick + " - " + item.Wmid;
            }
            SendMessageWithAuthCheck(text);
        }

        private Task<T> WrapWithAuth<T>(Func<Task<T>> t)
        {
            return NavigationHelper.WrapWithAuth(t, DataSource.Wmid);
        }

        /// <summary>
        /// With no quoted item, quote id 0 and null text are sent. The quote is cleared as soon as
        /// the send starts, without waiting for the result.
        /// </summary>
        private void DoSendMessage()
        {
            var text = Text?.Trim();
            SendMessageWithAuthCheck(text, QuotedItem?.Id ?? 0, QuotedItem?.FullText);
            QuotedItem = null;
        }

        /// <summary>
        /// Set to 1 while a failure dialog is showing. CompareExchange drops any further failure
        /// results until the finally block resets it to 0.
        /// </summary>
        private int _showingSendResult;

        /// <summary>
        /// Ignored when the screen is not visible or the state is not Failed. When authorization is
        /// required, the user may open the auth request page for this Wmid; otherwise any non-empty
        /// result message is shown as an alert.
        /// </summary>
        public void CheckSendMessageResult(MessageSendResult result)
        {
            if (!IsVisible)
            {
                return;
            }

            if (result.SendingState == SendingStates.Failed)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (Interlocked.CompareExchange(ref _showingSendResult, 1, 0) != 0)
                    {
                        return;
                    }
                    try
                    {
                        if (result.AuthorizationRequired)
                        {
                            var res = await Dialogs.Confirm(Resx.SR.Chat_YouAreNotAuthorizedDoYouWantToSendAuthRequest).ConfigureAwait(true);
                            if (res)
                            {
                                await Navigation.PushAsync<TelleTix.ViewModels.AuthRequest.Index>((vm, p) =>
                                {
                                    vm.Wmid = DataSource.Wmid;
                                    vm.OpenMsgDetails = false;
                                }).ConfigureAwait(false);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(result.ResultMessage))
                            {
                                await Dialogs.Alert(result.ResultMessage).ConfigureAwait(false);
                            }
                        }
                    }
                    finally
                    {
                        _showingSendResult = 0;
                    }
                });
            }
        }

        /// <summary>
        /// Empty text sends nothing. The send is not awaited, and its result reaches
        /// CheckSendMessageResult in a continuation.
        /// </summary>
        private void SendMessageWithAuthCheck(string txt, long quote = 0, string quoteText = null)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return;
            }

            _history.SendMessage(txt, quote, quoteText).ContinueWith(t =>
            {
                CheckSendMessageResult(t.Result);
            }, TaskContinuationOptions.RunContinuationsAsynchronously);
        }

        private async Task SendFileWithAuthCheck(FileData f, bool askComment)
        {
            try
            {
                var strm = await f.GetStream().ConfigureAwait(false);
                string desc = null;

                // The copy is named with the GUID in N format (32 hex digits with no hyphens), an
                // underscore and the original file name, so repeated uploads of the same file do
                // not collide.
                var newfn = string.Format("{0:N}_{1}", Guid.NewGuid(), f.FileName);
                var path = await FileHelper.SaveToUploadsFolder(newfn, strm, CancellationToken.None);

                // When askComment is set, declining the confirmation sends nothing. The copy in
                // the uploads folder has already been written by then.
                if (askComment)
                {
                    (var confirm, var comment) = await _popup.AskFileConfirmation(f, strm);
                    if (!confirm)
                    {
                        return;
                    }
                    desc = comment;
                }

                // The new FileData returns the stream that is already open rather than reopening
                // the file. The result is checked in a continuation, as for text messages.
                _history.SendFile(new FileData(path, f.FileName, () => Task.FromResult(strm))
                {
                    IsImage = f.IsImage,
                }, desc, strm.Length, newfn).ContinueWith(t =>
                {
                    CheckSendMessageResult(t.Result);
                }, TaskContinuationOptions.RunContinuationsAsynchronously);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
                UserDialogsHelper.ToastError(Resx.SR.Files_Upload_Exception, 5000);
            }
        }

        private void FocusInput(bool refocus = true)
        {
            Focus?.Invoke(this, new BoolEventArgs(refocus));
        }

        /// <summary>
        /// A null item is ignored. The view handles OnMakeVisible to scroll, and animate also
        /// highlights the row through SetSelected.
        /// </summary>
        public void MakeVisible(ChatItem item, ScrollToPosition position, bool animate = false)
        {
            if (item == null)
            {
                return;
            }

            OnMakeVisible?.Invoke(this, new MakeVisibleEventArg(item, position));

            if (animate)
            {
                item.SetSelected();
            }
        }


        private void MarkReadIfNeeded()
        {
            if (!IsVisible)
            {
                return;
            }

            _history.MarkReadIfNeeded();
        }

        /// <summary>
        /// An Add at index 0 counts as older rows inserted at the top, and any other index counts
        /// as rows appended at the bottom. Appended rows, or a missing anchor, scroll to the
        /// bottom; a top insert keeps the anchor at the start of the view. Only top inserts clear
        /// the loading flag, after 50 ms.
        /// </summary>
        private async void OnItemsChanged(EventPattern<NotifyCollectionChangedEventArgs> ep)
        {
            var e = ep.EventArgs;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                MarkReadIfNeeded();
                bool addToBottom = e.NewStartingIndex > 0;
                if (_firstItemAppeared)
                {
                    await Task.Delay(25).ConfigureAwait(false);

                    if (addToBottom || !_items.Contains(_currentLastItem))
                    {
                        ScrollToBottom();
                    }
                    else
                    {
                        MakeVisible(_currentLastItem, ScrollToPosition.Start);
                    }
                }

                if (!addToBottom)
                {
                    await Task.Delay(50).ConfigureAwait(false); //Fix touch on first item after inserting
                    lock (_loadingSyncRoot)
                    {
                        _isHistoryLoading = false;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                MarkReadIfNeeded();

                if (_firstItemAppeared)
                {
                    await Task.Delay(25).ConfigureAwait(false);
                    if (_isHistoryLoading)
                    {
                        MakeVisible(_currentLastItem, ScrollToPosition.Start);
                    }
                    else
                    {
                        ScrollToBottom();
                    }
                }

                await Task.Delay(50).ConfigureAwait(false); //Fix touch on first item after inserting
                lock (_loadingSyncRoot)
                {
                    _isHistoryLoading = false;
                }
            }
        }

        /// <summary>
        /// Pins the list to the bottom before scrolling. With no items, MakeVisible receives null
        /// and does nothing.
        /// </summary>
        public void ScrollToBottom()
        {
            SetViewPosition(ViewPosition.Bottom);
            MakeVisible(_items?.LastOrDefault(), ScrollToPosition.Start);
        }

        /// <summary>
        /// Does nothing before the first row has appeared, and nothing when the user has scrolled
        /// away from the bottom.
        /// </summary>
        public void ScrollToBottomIfAtBottom()
        {
            if (!_firstItemAppeared)
            {
                return;
            }

            if (_viewPosition == ViewPosition.Bottom)
            {
                ScrollToBottom();
            }
        }

        private void UpdateScrollDownButtonVisibility(ViewPosition vp)
        {
            if (_firstItemAppeared)
            {
                ScrollDownButtonVisible = vp != ViewPosition.Bottom;
            }
        }

        private void SetViewPosition(ViewPosition vp)
        {
            _viewPosition = vp;
        }

        /// <summary>
        /// Counts as the bottom when less than 100 units remain below the viewport. An extent of
        /// 2000, an offset of 1450 and a viewport of 500 leave 50, so the button hides. Only the
        /// button changes here, not _viewPosition.
        /// </summary>
        public void OnScrolled(ChatListViewScrolledEventArgs e)
        {
            if ((e.ExtentHeight - e.VerticalOffset - e.ViewportHeight) < 100)
            {
                UpdateScrollDownButtonVisibility(ViewPosition.Bottom);
            }
            else
            {
                UpdateScrollDownButtonVisibility(ViewPosition.Middle);
            }
        }

        /// <summary>
        /// The first scroll event marks the first row as shown and scrolls to the bottom. Indexes
        /// here count both rows and day-group headers, so totalCount adds both collections.
        /// </summary>
        public void OnScrolled(ItemsViewScrolledEventArgs e)
        {
            if (!_firstItemAppeared)
            {
                _firstItemAppeared = true;
                ScrollToBottom();
            }

            int totalCount = _items.Count + _groups.Count;

            var vp = _viewPosition;
            // Reaching the last row pins the view to the bottom, so later additions keep scrolling
            // it down. Moving off the last row moves it to the middle. Only when not pinned does
            // nearing the top (first row under 10) request older history.
            if (e.LastVisibleItemIndex == totalCount - 1)
            {
                if (vp != ViewPosition.Bottom)
                {
                    SetViewPosition(ViewPosition.Bottom);
                }
            }
            else if (vp == ViewPosition.Bottom && e.LastVisibleItemIndex < totalCount - 1)
            {
                SetViewPosition(ViewPosition.Middle);
            }
            else if (vp != ViewPosition.Bottom && e.FirstVisibleItemIndex < 10 && IsVisible)
            {
                // Math.Min keeps the index within _items when FirstVisibleItemIndex is larger than
                // its last index.
                _loadHistoryCommand.Execute(_items[Math.Min(e.FirstVisibleItemIndex, _items.Count - 1)]);
            }

            if (e.LastVisibleItemIndex == totalCount - 1)
            {
                UpdateScrollDownButtonVisibility(ViewPosition.Bottom);
            }
            else
            {
                UpdateScrollDownButtonVisibility(ViewPosition.Middle);
            }
        }

        /// <summary>
        /// For a group header, its last row stands in. Losing one of the last two rows unpins the
        /// bottom; with 10 rows, that means indexes 8 and 9.
        /// </summary>
        public void OnItemDisappearing(object x)
        {
            ChatItem item;

            if (x is ChatDayGroup g)
            {
                item = g.LastOrDefault();
                if (item == null)
                {
                    return;
                }
            }
            else
            {
                item = (ChatItem)x;
            }

            if (item == null || !_items.Contains(item))
            {
                return;
            }

            int totalCount = _items.Count;
            var vp = _viewPosition;
            if (vp == ViewPosition.Bottom && _items.IndexOf(item) > totalCount - 3)
            {
                SetViewPosition(ViewPosition.Middle);
            }
        }

        /// <summary>
        /// The last row appearing pins the list to the bottom. A row with index under 10 appearing
        /// while unpinned and visible requests an older page, with that row as the anchor.
        /// </summary>
        public async void OnItemAppearing(object x)
        {
            if (!_firstItemAppeared)
            {
                _firstItemAppeared = true;
            }

            if (!(x is ChatItem item))
            {
                return;
            }

            int totalCount = _items.Count;
            int index = _items.IndexOf(item);

            var vp = _viewPosition;
            if (vp != ViewPosition.Bottom && index == totalCount - 1)
            {
                SetViewPosition(ViewPosition.Bottom);
            }
            else if (vp != ViewPosition.Bottom && index < 10 && IsVisible)
            {
                _loadHistoryCommand.Execute(item);
            }
        }

        /// <summary>
        /// Throttled by OnShowUpdatePeriod, and the timestamp is updated before loading. When
        /// working offline, only the timestamp changes.
        /// </summary>
        private async void OnShow()
        {
            if (DateTime.UtcNow.Subtract(_onShowUpdateTime) < OnShowUpdatePeriod)
            {
                return;
            }
            _onShowUpdateTime = DateTime.UtcNow;

            if (!AppEnvironment.WorkingOffline)
            {
                await _history.LoadNewItems(false).ConfigureAwait(false);
            }
        }

        private void OnAppResume(object sender, EventArgs e)
        {
            if (IsVisible)
            {
                OnShow();
            }
        }

        /// <summary>
        /// Only after data has loaded does this re-add the resume handler and refresh. If the PIN
        /// was unlocked since _created, and the unlock time is not MaxValue, the list scrolls to
        /// the bottom.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (DataLoaded)
            {
                _model.OnAppResume += _onAppResumeFn;
                OnShow();

                var lastSt = Resolver.Resolve<PinLockManager>().LastUnlockTime;
                if (lastSt != DateTime.MaxValue && lastSt > _created)
                {
                    _created = DateTime.UtcNow;
                    ScrollToBottom();
                }
            }
        }

        /// <summary>
        /// Clears all three outgoing signals before detaching.
        /// </summary>
        public override void OnDetached()
        {
            _model.OnAppResume -= _onAppResumeFn;

            _wmSignal.UpdateTypingState(false);
            _wmSignal.UpdateSendingFileState(false);
            _wmSignal.UpdateRecordingAudioState(false);

            base.OnDetached();
        }

        /// <summary>
        /// Clears typing and recording but leaves the file-sending signal set, so an upload still
        /// in progress keeps reporting. Media stop errors are only logged.
        /// </summary>
        public override async void OnViewDisappearing()
        {
            _model.OnAppResume -= _onAppResumeFn;

            _wmSignal.UpdateTypingState(false);
            _wmSignal.UpdateRecordingAudioState(false);

            base.OnViewDisappearing();

            try
            {
                await _media.Stop().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
            }
        }

        public override bool IsEqual(ViewModelBase obj)
        {
            if (!(obj is Chat vm))
            {
                return false;
            }

            return vm.DataSource.Wmid == DataSource.Wmid;
        }

        public Command ClearQuotedItemCommand { get; set; }
        public Command SendCommand { get; set; }
        public Command AttachCommand { get; set; }
        public Command RecordAudioCommand { get; set; }
        public Command FileDroppedCommand { get; set; }
        public Command ScrollToBottomCommand { get; set; }
        public ICommand PullToRefreshCommand { get; set; }

        /// <summary>
        /// The setter raises a change notification, because Groups is assigned from BindModel after
        /// the view may already be bound.
        /// </summary>
        public ReadOnlyObservableCollection<ChatDayGroup> Groups { get => _groups; private set => SetProperty(ref _groups, value); }
        public ItemsUpdatingScrollMode ItemsUpdatingScrollMode { get => itemsUpdatingScrollMode; set => SetProperty(ref itemsUpdatingScrollMode, value); }
    }
}
