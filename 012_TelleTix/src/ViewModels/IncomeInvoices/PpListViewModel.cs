/*
 * Lists incoming invoices for one purse and system within a chosen date period. SetupModel copies
 * the period and SystemId into the model before each load. The first request uses
 * DateTime.MinValue as the start, and the ResultFrom returned by the model is then written back
 * into the page's From date. The title follows PurseName, and the floating action opens Create
 * pre-filled with the purse and system.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using App.Utils;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.IncomeInvoices;
using TelleTix.Pages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.IncomeInvoices
{

    [RegisterViewAttribite(typeof(TelleTixDatePeriodListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class PpListViewModel : PeriodListViewModelBase<ListItem, PpListModel>
    {
        private readonly QuaritroUserModel _user;
        public string PurseName { get; set; }
        public int SystemId { get; set; }


        /// <summary>
        /// Stays true until the first LoadData finishes, and gates both the open-ended start and
        /// the use of ResultFrom.
        /// </summary>
        private bool _isInitRequest = true;

        public PpListViewModel(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.IncomingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_income_invoices.png";

            UpdateType = UpdateTimes.UpdateTimesIds.IncomingInvoices;

            AddMainAction(SR.Invoice_List_Issue, Fab.Add, new Command(async () =>
            {
                await Navigation.PushAsync<Create>(
                    (vm, p) =>
                    {
                        vm.DataSource = new CreateInvoiceDataSource {Purse = PurseName, SystemId = SystemId};
                        vm.PopAfterSubmit = true;
                    }).ConfigureAwait(false);
            }));
        }

        protected override void SetupModel()
        {
            Model.From = (_isInitRequest ? DateTime.MinValue : From).ToUniversalTime();
            // Adding a day makes the end date inclusive: To of 5 March midnight gives a bound of 6
            // March midnight local time, then converted to UTC.
            Model.To = To.AddDays(1).ToUniversalTime();
            Model.System = SystemId;
        }


        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect().MyTransform(x => new ListItem(_user, x, Navigation))
                .Sort(SortExpressionComparer<ListItem>.Descending(x => x.IssueDate))); ;


            // MinValue and an unchanged From are filtered out, and only the date part is applied
            // on the dispatcher.
            Model.WhenValueChanged(x => x.ResultFrom)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);

            // A PurseName of "Main" gives "Main - " plus the list title, while a null name leaves
            // the title unchanged.
            this.WhenValueChanged(x => x.PurseName).Where(x => x != null).Select(x => x + " - " + SR.IncomingInvoice_List_Title).MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            base.BindModel();
        }


        protected override async Task LoadData(ApiRequestMode mode)
        {

            await base.LoadData(mode).ConfigureAwait(true);
            // Cleared only after the base load completes, so later loads use the user's From date
            // and ignore ResultFrom.
            _isInitRequest = false;
        }
    }
}
