/*
 * Lists incoming invoices one page at a time within a date period, with optional correspondent
 * filtering and sorting. SetupModel copies the period, page, filter and sorting into the request
 * model before each load, and BindModel turns the model's items into ListItem rows and keeps
 * Total, From, Title and Sorting in sync. The first load asks for all history; after it, From
 * follows the date the server reports, and later loads use the chosen From. Changing the sort
 * after data has loaded runs a refresh.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Core;
using App.Core.Settings;
using App.Extensions;
using DynamicData.Binding;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.IncomeInvoices;
using TelleTix.Pages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.Views.IncomeInvoices;
using Api.Portable.Core;
using Xamarin.Forms;

namespace TelleTix.ViewModels.IncomeInvoices
{
    [RegisterViewAttribite(typeof(List))]
    public class ListViewModel : PagedPeriodListViewModelBase<ListItem, ListModel>, ISortableViewModel<IncomingInvoicesSortingDescriptor>
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// True until the first LoadData finishes; it widens the first request and lets the
        /// server's ResultFrom move From.
        /// </summary>
        private bool _isInitRequest = true;

        private IncomeInvoicesFilterModel filter;
        public IncomeInvoicesFilterModel Filter
        {
            get { return filter; }
            set { SetProperty(ref filter, value); }
        }

        private IncomingInvoicesSortingDescriptor sorting;
        public IncomingInvoicesSortingDescriptor Sorting
        {
            get { return sorting; }
            set { SetProperty(ref sorting, value); }
        }

        public ListViewModel(ICommonClientSettings cs, QuaritroUserModel user)
        {
            _pageSize = cs.ListPageSize;
            _user = user;
            Title = Resx.SR.IncomingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_income_invoices.png";
            UpdateType = 11;
            
            AddMainAction(Resx.SR.Invoice_List_Issue, Fab.Add, new Command(async () =>
            {
                await Navigation.PushAsync<Create>((vm, p) =>
                {
                    if (Filter != null)
                    {
                        // Under a correspondent filter, the new invoice is prefilled with that
                        // correspondent's WMID.
                        vm.DataSource = new OutgoingInvoices.CreateInvoiceDataSource(Filter.CorrWmid);
                    }
                    vm.PopAfterSubmit = true;
                }).ConfigureAwait(false);
            }));

            Sorting = new IncomingInvoicesSortingDescriptor(IncomingInvoiceSorting.IssueDate, SortingDirs.Desc);
        }

        protected override void SetupModel()
        {
            // The first request starts from DateTime.MinValue, so it covers every invoice up to
            // To.
            Model.From = (_isInitRequest ? DateTime.MinValue : From).ToUniversalTime();
            // Adds a day so all of the To date is included, e.g. To set to the 10th at midnight
            // sends the 11th at midnight.
            Model.To = To.AddDays(1).ToUniversalTime();
            Model.PageNumber = PageNumber;
            Model.PageSize = _pageSize;
            // Without a filter this sends None and a null filter value.
            Model.Filter = Filter?.Type ?? IncomingInvoiceFilter.None;
            Model.FilterValue = Filter?.GetFilterValue();
            Model.Sorting = Sorting;
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect().MyTransform(x => new ListItem(_user, x, Navigation), false));

            Model.WhenValueChanged(x => x.Total).MyObserveOnDispatcher().MyBindTo(this, x => x.Total);

            // Only on the first request, a non-minimum ResultFrom that differs from From replaces
            // From with its local date.
            Model.WhenValueChanged(x => x.ResultFrom).Select(x => x.ToLocalTime()).Where(x => _isInitRequest && x != DateTime.MinValue && x != From).Select(x => x.Date).MyObserveOnDispatcher().Subscribe(UpdateFrom);
            // With a filter that has a title, the title becomes the nick or WMID followed by " - "
            // and the list title; a null title leaves the title unchanged.
            this.WhenValueChanged(x => x.Filter).Select(x => x?.GetTitleValue()).Where(x => x != null).Select(x => x + " - " + Resx.SR.IncomingInvoice_List_Title).MyObserveOnDispatcher().MyBindTo(this, x => x.Title);

            // Sort changes made before the first data load are ignored here; later ones run
            // RefreshCommand if it is set.
            this.WhenValueChanged(x => x.Sorting).Where(x => DataInitiated).MyObserveOnDispatcher().Subscribe(x =>
            {
                Sorting = x;
                RefreshCommand?.Execute(null);
            });

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);
            // Cleared only after the base load finishes, so SetupModel and the ResultFrom
            // subscription still see the first request.
            _isInitRequest = false;

            // Если вы на начальной странице, то это уже как бы просмотр этих счетов, значит сбрасываем и обновляем уведомления
            if (To == DateTime.Today && Filter == null && PageNumber == 1)
            {
                _user.Notifications.Reset(104);
            }
        }
    }
}
