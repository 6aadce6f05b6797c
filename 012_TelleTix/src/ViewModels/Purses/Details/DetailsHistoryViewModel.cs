using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.Purses.Details;
using TelleTix.Pages;
using TelleTix.Views.Purses;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Purses.Details
{
    /// <summary>
    /// History of a regular purse: its card on top, then its operations, the next page loading as
    /// the last one comes into view. The purse's own send actions from the server join the menu.
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsHistory))]
    public class DetailsHistoryViewModel : ListViewModelBase<DetailsListItemBase, HistoryListModel>, IInfiniteScrollListViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly List<FabMenuItem> _actionItems = new List<FabMenuItem>();
        private bool _isLoading;

        public PurseDataSource DataSource { get; set; }
        public Command LoadMoreCommand { get; set; }

        public DetailsHistoryViewModel(QuaritroUserModel user) : base(true, false)
        {
            _user = user;
            Title = SR.Purse_Details_Title;
            UseCached = true;
            UpdateType = UpdateTimes.UpdateTimesIds.Transactions;

            AddFabMenuItem(SR.Purse_Details_History_Transactions, ImageHelper.Actions.Transactions, PurseCommand(p =>
                Navigation.PushAsync<Transactions.ListViewModel>((t, page) => t.Filter = new Transactions.TransactionsFilterModel(p.Id, p.PurseName))));
            AddFabMenuItem(SR.Purse_Details_History_Invoices, ImageHelper.Actions.OutgoingInvoices, PurseCommand(p =>
                Navigation.PushAsync<OutgoingInvoices.ListViewModel>((t, page) => t.Filter = new OutgoingInvoices.OutgoingInvoicesFilterModel(p.Id, p.PurseName))));
            AddFabMenuItem(SR.Purse_Details_Topup_IssueInvoice, ImageHelper.Actions.SendInvoice, PurseCommand(p =>
                Navigation.PushAsync<OutgoingInvoices.Create>((t, page) => t.DataSource = new OutgoingInvoices.CreateInvoiceDataSource { Purse = p.PurseName })));
            AddFabMenuItem(SR.Purse_Details_Send_ToPurse, ImageHelper.Actions.SendWm, PurseCommand(p =>
                Navigation.PushAsync<WmToPurse.Index>((t, page) => t.DataSource = new WmToPurse.WmToPurseDataSource(p.PurseName))));
            AddFabMenuItem(SR.Purses_Root_Details, ImageHelper.Actions.Purses, PurseCommand(p =>
                Navigation.PushAsync<DetailsViewModel>((t, page) => t.Purse = p)));

            LoadMoreCommand = new ApiCallCommand(async i =>
            {
                if (!Model.CanLoadMore)
                    return;

                // Only the last row coming into view loads the next page.
                if (Items.Any() && Items.IndexOf(i as Transactions.ListItem) == Items.Count - 1)
                    await LoadMore().ConfigureAwait(false);
            });

            ListEmptyMessage = SR.Transactions_List_ListEmptyMessage;
            PopOnInitException = true;
        }

        /// <summary>
        /// Every menu command does nothing until the purse is loaded.
        /// </summary>
        private Command PurseCommand(System.Func<IO.Swagger.Model.TalvoTorWebModelsPursesPurse, Task> go)
        {
            return new Command(async () =>
            {
                if (Model.Purse != null)
                    await go(Model.Purse).ConfigureAwait(false);
            });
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

        protected override void SetupModel()
        {
            Model.DataSource = DataSource;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(false);

            // The purse's send actions from the server replace those of the previous load.
            var actions = Model.Actions?.Items?.Select(x => x.ToActionItem()).Where(x => x != null).ToList();
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var item in _actionItems)
                    RemoveFabMenuItem(item);
                _actionItems.Clear();
                if (actions == null)
                    return;
                foreach (var a in actions)
                    _actionItems.Add(AddFabMenuItem(a.Text, a.ImagePath, a.NavigateCommand));
            });
        }

        protected override void BindModel()
        {
            var transactions = Model.Items.Connect().MyTransform(x => (DetailsListItemBase)new Transactions.ListItem(_user, x));
            var purses = Model.Purses.Connect().MyTransform(x => (DetailsListItemBase)new PurseCardListItem(x, _user));

            // The purse card sorts first, then operations newest first.
            SetSourceItems(transactions.Or(purses)
                                       .Sort(HistoryComparer.Instance, SortOptions.UseBinarySearch, resetThreshold: 50));

            Model.WhenValueChanged(x => x.Purse)
                 .Where(x => x != null)
                 .Select(x => x.PurseName)
                 .MyObserveOnDispatcher()
                 .MyBindTo(this, x => x.Title);

            base.BindModel();
        }

        private class HistoryComparer : IComparer<DetailsListItemBase>
        {
            public static readonly HistoryComparer Instance = new HistoryComparer();

            public int Compare(DetailsListItemBase a, DetailsListItemBase b)
            {
                if (a is PurseIndexListItem)
                    return b is PurseIndexListItem ? 0 : -1;
                if (b is PurseIndexListItem)
                    return 1;
                if (a is Transactions.ListItem x && b is Transactions.ListItem y)
                    return y.Id.CompareTo(x.Id);
                return 0;
            }
        }
    }
}
