/*
 * Drives a paged, date-bounded list of messages. The constructor sets the page size, title and
 * update type, and sorts by sent date, newest first. Before each load, SetupModel copies the
 * period, page, filter and sorting into the request model. LoadData runs the base load, then ends
 * the initial-request phase, adds a chat action for a correspondent filter, and resets a
 * notification counter on the unfiltered first page ending today. BindModel maps model items to
 * ListItem rows and feeds total, start date, title and sorting changes back, with a sorting change
 * triggering a refresh.
 */
using App.Extensions;
using DynamicData.Binding;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Core;
using Api.Portable.Core;
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using static TelleTix.ImageHelper;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;
using TelleTix.Core.Model;
using App.Core.Settings;

using Api.Portable;
using TelleTix.Models;
using TelleTix.Models.Messages;

namespace TelleTix.ViewModels.Messages
{
    [RegisterViewAttribite(typeof(Views.TelleTixPagedDatePeriodListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class List : PagedPeriodListViewModelBase<ListItem, ListModel>,
        ISortableViewModel<MessagesSortingDescriptor>
    {
        readonly QuaritroUserModel _model;

        MessagesFilterModel filter;
        public MessagesFilterModel Filter { get => filter; set => SetProperty(ref filter, value); }

        /// <summary>
        /// True until the first LoadData finishes; while it is set, SetupModel requests from
        /// DateTime.MinValue and the server's ResultFrom may move the From date.
        /// </summary>
        bool _isInitRequest = true;

        public List(ICommonClientSettings cs, QuaritroUserModel model) : base()
        {
            _model = model;

            _pageSize = cs.ListPageSize;

            Title = SR.Messages_List_Title;

            UpdateType = UpdateTimes.UpdateTimesIds.Recent;

            Sorting = new MessagesSortingDescriptor(MessagesSorting.SentDate, SortingDirs.Desc);
        }

        MessagesSortingDescriptor sorting;
        public MessagesSortingDescriptor Sorting { get => sorting; set => SetProperty(ref sorting, value); }

        protected override void SetupModel()
        {
            // On the first request the lower bound is fully open so the server decides the
            // earliest date; later requests use the chosen From.
            Model.From = (_isInitRequest ? DateTime.MinValue : From).ToUniversalTime();
            // Adding a day makes To inclusive: a To of 10 March gives an upper bound of 11 March
            // 00:00 local time, then converted to UTC.
            Model.To = To.AddDays(1).ToUniversalTime();

            Model.PageNumber = PageNumber;
            Model.PageSize = _pageSize;

            // With no filter, all messages are requested and FilterValue stays null.
            Model.Filter = Filter?.Type ?? MessagesFilter.All;
            Model.FilterValue = Filter?.GetFilterValue();

            Model.Sorting = Sorting;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);

            // Cleared only after the base load, so the ResultFrom subscription in BindModel
            // adjusts From for the first response alone.
            _isInitRequest = false;

            if (Filter?.Type == MessagesFilter.Correspondent)
            {
                AddMainAction(SR.Correspondent_List_Chat, Fab.Chat, new Command(async () =>
                {
                    await Navigation.PushAsync<ChatIndexType>((v, p) => v.DataSource = new ChatInitDataSource(Filter.CorrWmid), false).ConfigureAwait(false);
                }));
            }

            // Reset only when the first page of the unfiltered list ending today is shown.
            if (To == DateTime.Today && Filter == null && PageNumber == 1)
            {
                _model.Notifications.Reset(101);
            }
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect().MyTransform((TalvoTorWebModelsMessagesMessage p) => new ListItem(p)));

            Model
                .WhenValueChanged(x => x.Total)
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Total);

            // Only during the initial request, a ResultFrom that is not MinValue and differs from
            // From becomes the new From, cut to its local date.
            Model
                .WhenValueChanged(x => x.ResultFrom)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);

            this
                .WhenValueChanged(x => x.Filter)
                .Select(x => x?.GetTitleValue())
                .Where(x => x != null)
                .Select(x => $"{x} - {SR.Messages_List_Title}")
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            // Sorting changes made before DataInitiated is true are ignored; after that, each
            // change refreshes the list in the new order.
            this
                .WhenValueChanged(x => x.Sorting)
                .Where(x => DataInitiated)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                    Sorting = x;
                    RefreshCommand?.Execute(null);
                });

            base.BindModel();
        }
    }
}
