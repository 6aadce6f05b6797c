/*
 * Lists outgoing invoices for one purse and system over a date period, with a main action that
 * opens invoice creation for that same purse and system. SetupModel fills the request, BindModel
 * wires the results and title, and LoadData clears the first-request flag once the base load
 * finishes. Until then, the request has no lower date bound, and the period start found in the
 * response is copied into From.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.OutgoingInvoices;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    [RegisterViewAttribite(typeof(TelleTixDatePeriodListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class PpListViewModel : PeriodListViewModelBase<ListItem, PpListModel>
    {
        private readonly QuaritroUserModel _model;
        public string PurseName { get; set; }
        public int SystemId { get; set; }
        private bool _isInitRequest = true;

        public PpListViewModel(QuaritroUserModel model)
        {
            _model = model;
            Title = SR.OutgoingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_outgoing_invoices.png";
            UpdateType = 10;
            AddMainAction(SR.Invoice_List_Issue, Fab.Add, new Command(async () =>
            {
                // The creation page is given the current PurseName and SystemId, and returns to
                // this list after submitting.
                await Navigation.PushAsync<Create>((vm, p) =>
                {
                    vm.DataSource = new CreateInvoiceDataSource() {Purse = PurseName, SystemId = SystemId};
                    vm.PopAfterSubmit = true;
                }, false).ConfigureAwait(false);
            }));
        }

        protected override void SetupModel()
        {
            // On the first request, DateTime.MinValue replaces From, so the request is not bounded
            // from below.
            Model.From = (_isInitRequest ? DateTime.MinValue : From).ToUniversalTime();
            Model.Purse = PurseName;
            // One day is added so that invoices on the To day itself are included: a To of 5 March
            // 00:00 becomes 6 March 00:00 before conversion to UTC.
            Model.To = To.AddDays(1).ToUniversalTime();
            Model.System = SystemId;
        }

        protected override void BindModel()
        {
            this.SetSourceItems(
                Model.Items.Connect()
                    .MyTransform(x => new ListItem(x))
                    .Sort(SortExpressionComparer<ListItem>.Descending(x => x.IssueDate), resetThreshold: 50)
            );
            // Only while the first request is pending, a real ResultFrom that differs from From
            // updates From to its local date on the dispatcher.
            Model.WhenValueChanged(x => x.ResultFrom, true)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);

            this.WhenValueChanged(x => x.PurseName, true)
                .Where(x => x != null)
                .Select(x => $"{x} - {SR.OutgoingInvoice_List_Title}")
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);
            // Clearing the flag after the base load makes later requests use the user's From and
            // stops ResultFrom from overwriting it.
            _isInitRequest = false;

            if (To == DateTime.Today)
            {
                _model.Notifications.Reset(103);
            }
        }
    }
}
