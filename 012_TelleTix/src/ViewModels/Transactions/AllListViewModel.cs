/*
 * Shows the user's transaction history as a list that loads further pages as the user scrolls,
 * optionally limited to one correspondent through Wmid. BindModel turns each model transaction
 * into a ListItem, drops duplicate rows, sorts newest first and hands the result to the base list.
 * LoadMoreCommand receives the row being shown and fetches the next page only when that row is the
 * last one, running Model.LoadMore off the UI thread. Wmid is copied into the model in SetupModel
 * and used for the title in BindModel, so it only takes effect if it is set before those run.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.Transactions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views.Transactions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Transactions
{
    [RegisterViewAttribite(typeof(InfiniteScrollListPage<TransHistoryRowTemplateSelector>))]
    public class AllListViewModel : ListViewModelBase<ListItem, AllListModel>, IInfiniteScrollListViewModel
    {
        private readonly QuaritroUserModel _user;
        private bool _isLoading;

        public string Wmid { get; set; }
        public string Nick { get; set; }
        public Command LoadMoreCommand { get; set; }

        public AllListViewModel(QuaritroUserModel user) : base(true, false)
        {
            UseCached = true;

            _user = user;
            Title = SR.Transaction_List_Title;
            UpdateType = UpdateTimes.UpdateTimesIds.Transactions;
            // With a correspondent set, the main action opens the purse transfer screen pre-filled
            // with that Wmid; otherwise it opens the general payments page.
            AddMainAction(SR.Transaction_List_Send, Fab.Add, new Command(async () =>
            {
                if (!string.IsNullOrEmpty(Wmid))
                    await Navigation.PushAsync<ViewModels.WmToPurse.Index>((vm, p) => vm.DataSource = new WmToPurseDataSource { CorrWmid = Wmid }).ConfigureAwait(false);
                else
                    await Navigation.PushAsync<PaymentsIndex>().ConfigureAwait(false);
            }));

            LoadMoreCommand = new ApiCallCommand(async (i) =>
            {
                // Stops when the model reports that no further page exists.
                if (!Model.CanLoadMore)
                    return;

                var container = i as ListItem;
                // IndexOf matches through ListItem.Equals, so by Id and SystemId; with 20 rows
                // only the row at index 19 triggers a load. Items.Any() covers the empty list,
                // where Count - 1 is -1 and would equal the -1 that IndexOf returns for a null or
                // unknown item.
                if (Items.Any() && Items.IndexOf(container) == Items.Count - 1)
                {
                    await LoadMore().ConfigureAwait(false);
                }
            });
        }

        protected override void SetupModel()
        {
            Model.Wmid = Wmid;
        }

        protected override void BindModel()
        {
            if (!string.IsNullOrEmpty(Wmid))
                Title = $"{Nick ?? Wmid} - {SR.Transaction_List_Title}";

            // Distinct uses ListItem.Equals, so a transaction that arrives in two overlapping
            // pages produces one row.
            SetSourceItems(Model.Items.Connect()
                .MyTransform(p => new ListItem(_user, p))
                .Distinct()
                .Sort(SortExpressionComparer<ListItem>.Descending(x => x.Date)));

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);

            // Resets notification 102 when the model's Date is still DateTime.MaxValue after
            // loading.
            if (Model.Date == DateTime.MaxValue)
                _user.Notifications.Reset(102);
        }

        private async Task LoadMore()
        {
            // Ignores calls while a page is already loading; the finally block clears both flags
            // even if Model.LoadMore throws.
            if (_isLoading) return;

            try
            {
                _isLoading = true;
                IsBusy = true;
                // ConfigureAwait(true) brings the continuation back to the captured context, so
                // IsBusy is reset there.
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                IsBusy = false;
                _isLoading = false;
            }
        }

        public bool IsLoading
        {
            get => isLoading;
            set => SetProperty(ref isLoading, value);
        } private bool isLoading;
    }
}
