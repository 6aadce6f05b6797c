/*
 * Drives the paged, period-bounded list of outgoing invoices, optionally narrowed by a purse or a
 * correspondent filter. OutgoingInvoicesFilterModel turns a filter into the value sent with the
 * request and into a title fragment. SetupModel copies the period, page, filter and sorting into
 * the model. BindModel wires the model's items, total and reported start date back into the view
 * model. The first load requests the whole history and may then move From to the earliest date
 * reported, while later loads use the chosen period. A change of Sorting after data is loaded
 * triggers a refresh.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core.Core;
using Api.Core;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using App.Core;
using App.Core.Settings;
using App.Extensions;
using App.Utils;
using App.Utils.Extensions;
using DynamicData;
using TelleTix.Models;
using TelleTix.Models.OutgoingInvoices;
using Xamarin.Forms;
using DynamicData.Binding;
using Resx;
using TelleTix.Core.Mvvm;
using TelleTix;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views.OutgoingInvoices;
using SR = Resx.SR;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    public class OutgoingInvoicesFilterModel
    {
        public OutgoingInvoiceFilter Type { get; set; }

        public string PurseName { get; set; }
        public int PurseId { get; set; }

        public string CorrWmid { get; set; }
        public string CorrNick { get; set; }

        /// <summary>
        /// Correspondent filter; the nick may be null, in which case the title falls back to the
        /// WMID.
        /// </summary>
        public OutgoingInvoicesFilterModel(string wmid, string nick)
        {
            Type = OutgoingInvoiceFilter.Wmid;
            CorrWmid = wmid;
            CorrNick = nick;
        }

        public OutgoingInvoicesFilterModel(int purseid, string pursename)
        {
            Type = OutgoingInvoiceFilter.Purse;
            PurseId = purseid;
            PurseName = pursename;
        }

        /// <summary>
        /// Value sent with the request: the purse id as decimal text for a purse filter, the WMID
        /// for a correspondent filter, and null otherwise. For example, a purse filter with PurseId
        /// 42 yields "42".
        /// </summary>
        public string GetFilterValue()
        {
            switch (Type)
            {
                case OutgoingInvoiceFilter.None: return null;
                
                case OutgoingInvoiceFilter.Purse: return PurseId.ToString();
                
                case OutgoingInvoiceFilter.Wmid: return CorrWmid;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Title fragment: the purse name for a purse filter, the nick or else the WMID for a
        /// correspondent filter, and null otherwise, which leaves the title unchanged.
        /// </summary>
        public string GetTitleValue()
        {
            switch (Type)
            {
                case OutgoingInvoiceFilter.None: return null;
                
                case OutgoingInvoiceFilter.Purse: return PurseName;
                
                case OutgoingInvoiceFilter.Wmid: return CorrNick ?? CorrWmid;

                default:
                    return null;
            }
        }
    }
    
    [RegisterViewAttribite(typeof(List))]
    public class ListViewModel : PagedPeriodListViewModelBase<ListItem, ListModel>, ISortableViewModel<OutgoingInvoiceSortingDescriptor>
    {
        private readonly QuaritroUserModel _model;
        
        public OutgoingInvoicesFilterModel Filter
        {
            get { return filter; }
            set { SetProperty(ref filter, value); }
        }
        private OutgoingInvoicesFilterModel filter;
        
        public OutgoingInvoiceSortingDescriptor Sorting
        {
            get { return sorting; }
            set { SetProperty(ref sorting, value); }
        }
        private OutgoingInvoiceSortingDescriptor sorting;

        /// <summary>
        /// True until the first LoadData finishes; while true, requests start at DateTime.MinValue
        /// and the reported ResultFrom may replace From.
        /// </summary>
        private bool _isInitRequest = true;

        public ListViewModel(ICommonClientSettings cs, QuaritroUserModel model)
        {
            _model = model;
            _pageSize = cs.ListPageSize;
            Title = SR.OutgoingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_outgoing_invoices.png";
            
            UpdateType = 10;

            // Issue opens Create. A purse filter prefills only the purse name, a correspondent
            // filter prefills the WMID, and no filter leaves the data source as Create has it.
            // PopAfterSubmit is set in every case.
            AddMainAction(SR.Invoice_List_Issue, ImageHelper.Fab.Add, new Command(async () =>
            {
                await Navigation.PushAsync<Create>((vm, page) =>
                {
                    switch (Filter?.Type ?? OutgoingInvoiceFilter.None)
                    {
                        case OutgoingInvoiceFilter.Purse:
                            vm.DataSource = new CreateInvoiceDataSource
                            {
                                Purse = Filter.PurseName
                            };
                            break;
                        
                        case OutgoingInvoiceFilter.Wmid:
                            vm.DataSource = new CreateInvoiceDataSource(filter.CorrWmid);
                            break;
                    }
                    vm.PopAfterSubmit = true;
                }).ConfigureAwait(false);
            }));

            // Default order is by issue date, newest first.
            Sorting = new OutgoingInvoiceSortingDescriptor(OutgoingInvoiceSorting.IssueDate, SortingDirs.Desc);
        }

        protected override void SetupModel()
        {
            // The first request starts at DateTime.MinValue so that it covers the whole history
            // regardless of the From picker.
            var dt = _isInitRequest ? DateTime.MinValue : From;
            Model.From = dt.ToUniversalTime();
            // One day is added so that invoices issued during the To day fall before the upper
            // bound. For example, To at midnight on 5 March gives a bound of midnight on 6 March
            // local time, converted to UTC.
            Model.To = To.AddDays(1).ToUniversalTime();

            Model.PageNumber = PageNumber;
            Model.PageSize = _pageSize;
            Model.Filter = Filter?.Type ?? OutgoingInvoiceFilter.None;
            Model.FilterValue = Filter?.GetFilterValue();
            Model.Sorting = Sorting;
        }

        protected override void BindModel()
        {
            // Each invoice the model holds is projected into a ListItem row.
            SetSourceItems(
                Model.Items.Connect()
                    .MyTransform(p => new ListItem(p))
            );

            Model.WhenValueChanged(x => x.Total)
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Total)
            ;

            // During the initial request only, a reported start date that is not MinValue and
            // differs from From replaces From with its local date. This aligns the period picker
            // with the earliest data returned.
            Model.WhenValueChanged(x => x.ResultFrom)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);
            ;

            // A filter with a title value changes the title to "<value> - <list title>"; a null
            // filter or a null value keeps the current title.
            this.WhenValueChanged(x => x.Filter)
                .Select(x => x?.GetTitleValue())
                .Where(x => x != null)
                .Select(x => x + " - " + SR.OutgoingInvoice_List_Title)
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title)
            ;

            // Sorting changes are ignored until data has been loaded once; after that, each change
            // re-runs RefreshCommand.
            this.WhenValueChanged(x => x.Sorting)
                .Where(x => DataInitiated)
                .MyObserveOnDispatcher()
                .Subscribe(x => 
                    {
                        Sorting = x;
                        RefreshCommand?.Execute(null);
                    }
                )
            ;

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode);

            // Cleared only after the base load finishes, so every later SetupModel uses From and
            // the ResultFrom handler stops firing.
            _isInitRequest = false;

            // Notifications.Reset(103) is called only for the unfiltered first page whose period
            // ends today.
            if (To == DateTime.Today.Date && Filter == null && PageNumber == 1)
            {
                _model.Notifications.Reset(103);
            }
        }
    }
}
