using System.Reactive.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.OutgoingInvoices;
using TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.ImageHelper;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    /// <summary>
    /// Every invoice the user issued, newest first; the next page loads as the last row comes
    /// into view.
    /// </summary>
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
            Title = SR.OutgoingInvoice_List_Title;
            Icon = "assets/all/tabs/tabs_outgoing_invoices.png";
            UpdateType = UpdateTimes.UpdateTimesIds.OutgoingInvoices;

            AddMainAction(SR.Invoice_List_Issue, Fab.Add, new Command(async () => await Navigation.PushAsync<Create>().ConfigureAwait(false)));
            LoadMoreCommand = new ApiCallCommand(async i =>
            {
                if (!Model.CanLoadMore) return;
                if (Items.Any() && Items.IndexOf(i as ListItem) == Items.Count - 1)
                    await LoadMore().ConfigureAwait(false);
            });
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect()
                .MyTransform(p => new ListItem(p), false)
                .Distinct()
                .Sort(SortExpressionComparer<ListItem>.Descending(x => x.IssueDate)));
            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);
            // Seeing the unfiltered first page clears the sent-invoices counter.
            _user.Notifications.Reset(103);
        }

        private async Task LoadMore()
        {
            if (_isLoading)
                return;
            try
            {
                _isLoading = true;
                IsBusy = true;
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                IsBusy = false;
                _isLoading = false;
            }
        }
    }
}
