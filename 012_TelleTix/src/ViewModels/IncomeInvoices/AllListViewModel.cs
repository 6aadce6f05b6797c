/*
 * Shows incoming invoices as an infinite-scroll list. Model items are turned into ListItem cells,
 * repeats are dropped, and the rest are sorted newest issue date first. Reaching the last cell
 * runs LoadMoreCommand, which fetches the next page off the UI thread while a flag blocks
 * overlapping fetches. A floating action opens the Create page, and each load ends by resetting a
 * user notification when the model date is DateTime.MaxValue.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Mvvm;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models;
using TelleTix.Models.IncomeInvoices;
using TelleTix.Pages;
using TelleTix.ViewModels.OutgoingInvoices;
using Xamarin.Forms;

namespace TelleTix.ViewModels.IncomeInvoices
{
    [RegisterViewAttribite(typeof(InfiniteScrollListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class AllListViewModel : ListViewModelBase<ListItem, AllListModel>, IInfiniteScrollListViewModel
    {
        private readonly QuaritroUserModel _user;
        private bool _isLoading;

        public Command LoadMoreCommand { get; set; }


        public AllListViewModel(QuaritroUserModel user) : base(true)
        {
            UseCached = true;
            _user = user;
            Title = SR.IncomingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_income_invoices.png";
            UpdateType = UpdateTimes.UpdateTimesIds.IncomingInvoices;

            AddMainAction(SR.Invoice_List_Issue, Fab.Add, new Command(async () => { await Navigation.PushAsync<Create>().ConfigureAwait(false); }));
            LoadMoreCommand = new ApiCallCommand(async i =>
            {
                // Only the last item in the list triggers paging; with 20 items, only the cell at
                // index 19 calls LoadMore.
                if (!Model.CanLoadMore) return;
                var item = i as ListItem;
                if ((Items.Any()) && Items.IndexOf(item) == Items.Count - 1)
                    await LoadMore().ConfigureAwait(false);
            });
        }

       
        protected override void BindModel()
        {
            // Distinct removes repeated ListItem values before they are sorted by IssueDate in
            // descending order.
            SetSourceItems(Model.Items.Connect()
                .MyTransform(p => new ListItem(_user, p, Navigation), false)
                .Distinct()
                .Sort(SortExpressionComparer<ListItem>.Descending(x => x.IssueDate)));
            base.BindModel();
        }
        protected override async Task LoadData(ApiRequestMode mode)
        {
            // The base load runs first so that Model.Date holds the new result before it is
            // checked.
            await base.LoadData(mode).ConfigureAwait(true);
            if (Model.Date == DateTime.MaxValue)
                _user.Notifications.Reset(104);
        }

        private async Task LoadMore()
        {
            // Stops the last-item trigger from starting a second fetch while one is still running.
            if (_isLoading)
                return;
            try
            {
                _isLoading = true;
                IsBusy = true;
                // Model.LoadMore runs on a worker thread, and ConfigureAwait(true) returns to the
                // captured context before the finally block clears the flags.
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                // The finally block clears both flags even when LoadMore throws, so later paging
                // is not blocked.
                IsBusy = false;
                _isLoading = false;
            }
        }
        private bool isLoading;

        public bool IsLoading
        {
            get => isLoading;
            set => SetProperty(ref isLoading, value);
        }
    }
}
