using App.Core.DevicePlatform;
using App.Core.Model;
using App.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using App.Utils;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using Xamarin.Forms;
using TelleTix.Core;
using TelleTix.Core.Messages;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Notifications;
using TelleTix.ViewModels.SelfInfo;
using TelleTix.Views;
using App.Core.Data;
using System.Reactive.Linq;
using Api.Core;
using Api.Portable.Core;

#if __ANDROID__
using ZXing.Net.Mobile.Forms;
#elif __IOS__
using ZXing.Net.Mobile.Forms.iOS;
#elif WINDOWS_PHONE
using ZXing.Net.Mobile.Forms.WindowsPhone;
using TelleTix.WinPhone;
#endif

namespace TelleTix.ViewModels.Messages
{
    [RegisterViewAttribite(typeof(Views.Messages.IndexListPage))]
    public class Index : RecentListBase<RecentListItem>
    {
        private readonly TopMenuItem _notificationTopToolbarItem;

        /// <summary>
        /// Shared text put into the input of the chat opened from this list.
        /// </summary>
        public string Text { get; set; }

        public Index(AppModel model, QuaritroUserModel user, BottomMenuHelper bm, IDevicePlatform device) : base(model, user)
        {
            TopToolbarLeftItem = new TopMenuItem
            {
                IconImageSource = _user.UserName.GetCorrIcon(),
                Command = new Command(async () => await Navigation.PushAsync<SelfInfo.SelfInfo>(false).ConfigureAwait(false))
            };

            _notificationTopToolbarItem = new TopMenuItem
            {
                IconImageSource = ImageHelper.TopToolbar.Notification,
                Command = new Command(async () => await Navigation.PushAsync<Notifications.List>(false).ConfigureAwait(false))
            };
            TopToolbarItems.Add(_notificationTopToolbarItem);

            if (device.IsCameraAvailable())
            {
                TopToolbarItems.Add(new TopMenuItem
                {
                    Text = SR.Purses_List_ScanQrCode,
                    IconImageSource = ImageHelper.TopToolbar.QrCode,
                    Command = NavigationHelper.ScanPageWithPermissionsCheck 
                });
            }

            TopToolbarItems.Add(new TopMenuItem
            {
                IconImageSource = ImageHelper.TopToolbar.Plus,
                Command = new Command(async () => await Navigation.PushAsync<AddChat>(false)
                                                                  .ConfigureAwait(false))
            });

            BottomMenuItems.AddRange(bm.GetBottomMenu(2), true);
        }

        protected override void BindModel()
        {
            _user.RecentMessages
                .MyWhenAnyPropertyChanged(nameof(_user.RecentMessages.Data))
                .ToWeakObservable(this)
                .Subscribe(_ => AddItems(_user.RecentMessages));

            ReadOnlyObservableCollection<RecentListItem> corrs;
            _user.Correspondents
                 .Connect(this)
                 .Transform(x => new RecentListItem(x))
                 .Sort(SortExpressionComparer<RecentListItem>.Ascending(x => x.Corr.GetCorrText()))
                 .BindFast(out corrs, true, 25)
                 .DisposeMany()
                 .Subscribe();
            _corrs = corrs;

            SetSourceItems(_results.Connect()
                .Sort(
                    SortExpressionComparer<RecentListItem>.Descending(x => x.Date)
                )
            );

            this.MyWhenAnyPropertyChanged(nameof(SearchValue))
                .Select(x => string.IsNullOrEmpty(x.SearchValue) ? SR.List_EmptyMessage : SR.Messages_AddChat_NotFound)
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.ListEmptyMessage);

            ThreadPool.QueueUserWorkItem(s =>
            {
                if (_notificationTopToolbarItem is null)
                    return;
                RegisterSubscriptions(
                    _user.Notifications
                        .MyWhenAnyPropertyChanged(this, nameof(_user.Notifications.Notifications)).MyObserveOnDispatcher()
                        .Subscribe(x => _notificationTopToolbarItem.HasNotifications = x.Notifications > 0)
                );
            });

            SetSearchObservableCommand(_recent.Connect());
            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            if (NavigateToChatIfOnlyOneNew)
                mode = ApiRequestMode.Default;

            await base.LoadData(mode).ConfigureAwait(true);

            if (NavigateToChatIfOnlyOneNew)
            {
                NavigateToChatIfOnlyOneNew = false;
                if (_user.RecentMessages.Data.Messages?.Count(x => x.IsIncome && x.IsNew) == 1)
                {
                    var newItem = _user.RecentMessages.Data.Messages.First(x => x.IsIncome && x.IsNew);
                    await Navigation.PushAsync<ChatIndexType>((v, page) => v.DataSource = new ChatInitDataSource(newItem), false).ConfigureAwait(false);
                }
            }
        }

        protected override RecentListItem CreateItem(TalvoTorWebModelsCorrespondentsCorrespondent m)
        {
            return new RecentListItem(m);
        }

        protected override RecentListItem CreateItem(TalvoTorWebModelsUsersUser m)
        {
            return new RecentListItem(m);
        }

        protected override RecentListItem CreateItem(TalvoTorWebModelsTransactionsTransaction t, List<TalvoTorWebModelsRecentCounter> counters)
        {
            return new RecentListItem(t, counters);
        }

        protected override RecentListItem CreateItem(TalvoTorWebModelsInvoice i, bool income, List<TalvoTorWebModelsRecentCounter> counters)
        {
            return new RecentListItem(i, income, counters);
        }

        protected override RecentListItem CreateItem(TalvoTorWebModelsMessagesMessage m, List<TalvoTorWebModelsRecentCounter> counters)
        {
            return new RecentListItem(m, counters);
        }


        protected override RecentListItem CreateItem(MessageSendingQueueItem m, List<TalvoTorWebModelsRecentCounter> counters)
        {
            return new RecentListItem(m, counters);
        }


    }
}
