/*
 * Shows the transactions of one purse, identified by PurseName and SystemId, for a chosen date
 * period. The first request asks for everything from DateTime.MinValue up to the end of the To
 * date. The earliest date the model reports back then becomes the From value. After the first
 * LoadData completes, later requests use the From value the user selects. The title follows the
 * purse name, and the main action opens a transfer pre-filled with this purse.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.Transactions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views;
using TelleTix.Views.Transactions;
using System.Reactive.Linq;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Transactions
{
    [RegisterViewAttribite(typeof(TelleTixDatePeriodListPage<TransHistoryRowTemplateSelector>))]
    public class PpListViewModel : PeriodListViewModelBase<ListItem, PpListModel>
    {
        private readonly QuaritroUserModel _user;
        public string PurseName { get; set; }
        public int SystemId { get; set; }

        /// <summary>
        /// Stays true until the first LoadData finishes, and switches SetupModel and the ResultFrom
        /// subscription between first-load and later behaviour.
        /// </summary>
        private bool _isInitRequest = true;

        public PpListViewModel(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Transaction_List_Title;
            UpdateType = UpdateTimes.UpdateTimesIds.Transactions;
            AddMainAction(SR.Transaction_List_Send, Fab.Add, new Command(async () => await Navigation.PushAsync<ViewModels.WmToPurse.Index>((vm, p) => vm.DataSource = new WmToPurseDataSource(PurseName, SystemId)).ConfigureAwait(false)));
        }

        protected override void SetupModel()
        {
            var from = _isInitRequest ? DateTime.MinValue : From;
            Model.From = from.ToUniversalTime();
            // Adds one day to the upper bound so that, when To is a midnight date such as the 5th,
            // the range reaches the 6th at midnight and covers all of the 5th.
            Model.To = To.AddDays(1).ToUniversalTime();

            Model.System = SystemId;
            Model.Purse = PurseName;
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect()
                .MyTransform(p => new ListItem(_user, p))
                .Sort(SortExpressionComparer<ListItem>.Descending(x => x.Id)));

            // Rebuilds the title each time PurseName changes to a non-null value.
            this.WhenValueChanged(x => x.PurseName).Where(x => x != null)
                .Select(x => $"{x} - {SR.Transaction_List_Title}")
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            // Only during the first request, a ResultFrom that is not MinValue and differs from
            // From is converted to a local date and passed to UpdateFrom on the dispatcher.
            Model.WhenValueChanged(x => x.ResultFrom)
                .Select(x => x.ToLocalTime())
                .Where(x => _isInitRequest && x != DateTime.MinValue && x != From)
                .Select(x => x.Date)
                .MyObserveOnDispatcher()
                .Subscribe(UpdateFrom);

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);

            // Cleared after the base load so that later requests use the selected From and
            // ResultFrom no longer moves it.
            _isInitRequest = false;

            // Resets notification 102 only when the period ends today.
            if (To == DateTime.Today)
                _user.Notifications.Reset(102);
        }
    }
}
