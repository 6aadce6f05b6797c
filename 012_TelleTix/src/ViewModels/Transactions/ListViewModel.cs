/*
 * Shows a paged, date-bounded list of transactions that can be narrowed to a purse or
 * correspondent and sorted. SetupModel copies the period, page, filter and sorting into the
 * request model that the base class loads. BindModel turns the model's items into ListItem rows
 * and reactively updates From, Total, Title and the sort. The _isInitRequest flag affects only the
 * first load: it sends no lower date bound and lets the returned ResultFrom move From. A floating
 * action opens the send screen, prefilled from the current filter.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Core;
using Api.Portable.Core;
using App.Core.Settings;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.Transactions;
using TelleTix.Pages;
using TelleTix.Views.Transactions;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.Transactions
{
    [RegisterViewAttribite(typeof(List))]
    public class ListViewModel: PagedPeriodListViewModelBase<ListItem, ListModel>,
        ISortableViewModel<TransactionsSortingDescriptor>
    {
        /// <summary>
        /// Cleared after the first LoadData. Until then SetupModel sends DateTime.MinValue as the
        /// start, and ResultFrom may update From.
        /// </summary>
        private bool _isInitRequest = true;
        private readonly QuaritroUserModel _user;
        private TransactionsFilterModel filter;
        private TransactionsSortingDescriptor sorting;
        
        public TransactionsFilterModel Filter
        {
            get => filter;
            set => SetProperty(ref filter, value);
        }

        public TransactionsSortingDescriptor Sorting
        {
            get => sorting;
            set => SetProperty(ref sorting, value);
        }

        public ListViewModel(ICommonClientSettings cs, QuaritroUserModel user)
        {
            _pageSize = cs.ListPageSize;
            _user = user;
            Title = Resx.SR.Transaction_List_Title;
            UpdateType = UpdateTimes.UpdateTimesIds.Transactions;

            // A Purse filter prefills the source purse name and a Corr filter prefills the
            // correspondent WMID. With no filter or All, init stays null and is passed to
            // PushAsync as is.
            AddMainAction(Resx.SR.Transaction_List_Send, ImageHelper.Fab.Add, new Xamarin.Forms.Command(async () =>
            {
                Action<WmToPurse.Index, Xamarin.Forms.Page> init = null;
                switch (Filter?.Type ?? TransactionsFilter.All)
                {
                    case TransactionsFilter.Purse:
                        init = (vm, p) => vm.DataSource = new WmToPurseDataSource
                        {
                            FromPurse = Filter.PurseName
                        };
                        break;
                    
                    case TransactionsFilter.Corr:
                        init = (vm, p) =>
                        {
                            vm.DataSource = new WmToPurseDataSource
                            {
                                CorrWmid = Filter.CorrWmid
                            };
                        };
                        break;
                }
                await Navigation.PushAsync(init).ConfigureAwait(false);
            }));

            // Default order is by update date, newest first.
            Sorting = new TransactionsSortingDescriptor(TransactionsSorting.UpdateDate, SortingDirs.Desc);
        }

        protected override void SetupModel()
        {
            // Only the first request omits a lower date bound; later ones use the user's From.
            Model.From = (_isInitRequest ? DateTime.MinValue : From).ToUniversalTime();
            // One day is added so the whole To day is included. For example, a To of the 10th at
            // midnight becomes midnight of the 11th before UTC conversion.
            Model.To = To.AddDays(1).ToUniversalTime();
            Model.PageNumber = PageNumber;
            Model.PageSize = _pageSize;
            Model.Filter = GetFilterType();
            Model.FilterValue = Filter?.GetFilterValue();
            Model.Sorting = Sorting;
        }

        private TransactionsFilter GetFilterType()
        {
            return Filter?.Type ?? TransactionsFilter.All;
        }
        
        protected override void BindModel()
        {
            SetSourceItems(Model.Items
                .Connect()
                .MyTransform(p => new ListItem(_user, p)));

            // While the first load runs, a returned ResultFrom is shifted to local time and cut to
            // its date. If it is not MinValue and differs from From, it is applied through
            // UpdateFrom on the dispatcher.
            Model.WhenValueChanged(x => x.ResultFrom)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);

            Model.WhenValueChanged(x => x.Total).MyBindTo(this, x => x.Total);
            // Title becomes "<filter title> - <list title>". A null filter or the All type yields
            // null, so the title is left as it was.
            this.WhenValueChanged(x => x.Filter)
                .Select(x => x?.GetTitleValue())
                .Where(x => x != null)
                .Select(x => x + " - " + Resx.SR.Transaction_List_Title)
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            // Sort changes before data is initiated are ignored. Later ones trigger a refresh, and
            // SetupModel then reads the new Sorting.
            this.WhenValueChanged(x => x.Sorting)
                .Where(x => DataInitiated)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                    Sorting = x;
                    RefreshCommand?.Execute(null);
                });

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode)
                .ConfigureAwait(true);

            // Reset only after the base load completes, so the first-request rules cover that
            // whole load.
            _isInitRequest = false;
            // Notifications are reset only when showing the unfiltered first page whose period
            // ends today.
            if (To == DateTime.Today &&
                Filter == null &&
                PageNumber == 1)
            {
                _user.Notifications.Reset(102);
            }
        }
    }
}
