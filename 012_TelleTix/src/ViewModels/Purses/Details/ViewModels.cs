/*
 * Shows a purse's history as one list, and shows the send and top-up action lists for a purse.
 * PpDetailsHistoryViewModel gets a model data source through DataSource. It turns the model's
 * transactions and pseudo-purses into list items and merges them into one sorted list, with the
 * card items first. It loads more pages as the user scrolls to the last row, and its floating menu
 * opens related pages for the loaded purse. SendActions and TopupActions work out a purse name and
 * system id, load that purse's action list, and show every action under a single group heading.
 * PurseCardListItem opens the purse details page when activated.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using App.Core.Mvvm;
using Resx;
using System.Linq;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Api.Core;
using App.Core.Exceptions;
using Xamarin.Essentials;
using TelleTix.Pages;
using App.Core;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using Rg.Plugins.Popup.Services;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Models.Purses.Details;
using TelleTix.Views;
using TelleTix.Views.Purses;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Color = Xamarin.Forms.Color;
using Command = Xamarin.Forms.Command;
using Exception = System.Exception;
using IComparer = System.Collections.IComparer;
using ImageSource = Xamarin.Forms.ImageSource;
using Math = System.Math;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.Purses.Details
{
    /// <summary>
    /// A purse history list whose rows come from two model collections of different kinds. It
    /// implements infinite scroll through LoadMoreCommand.
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsHistory))]
    public class PpDetailsHistoryViewModel : ListViewModelBase<DetailsListItemBase, PpHistoryListModel>, IInfiniteScrollListViewModel
    {
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Set while a page load is running, so that several rows appearing at once start only one
        /// LoadMore.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Must be set before the model is set up, because SetupModel copies it onto the model.
        /// </summary>
        public PPurseDataSource DataSource { get; set; }
        public Command LoadMoreCommand { get; set; }

        public PpDetailsHistoryViewModel(QuaritroUserModel user):base(true, false)
        {
            _user = user;
            Title = SR.Purse_Details_Title;
            UseCached = true;

            // The list reloads when operations have changed since it loaded.
            UpdateType = UpdateTimes.UpdateTimesIds.Transactions;

            // Every menu command returns at once while Model.Purse is null, for example before the
            // first load, so no page opens without a purse to pass on.
            var goTransact = new Command(async()=>{
                                                if (Model.Purse == null)
                                                    return;

                                                // The target list gets only the purse name and
                                                // system id, not the purse object.
                                                await Navigation.PushAsync<Transactions.PpListViewModel>((t, p)=>{                                                                                                                    
                                                                                                                    t.PurseName = Model.Purse.PurseName;                                                                                                                    
                                                                                                                    t.SystemId = Model.Purse.SystemId;
                                                                                                               }).ConfigureAwait(false);
                                             });
            var goInvoicesOut = new Command(async ()=>{
                                                          if (Model.Purse == null)
                                                              return;

                                                          await Navigation.PushAsync<OutgoingInvoices.PpListViewModel>((t, p)=>{
                                                                                                                                    t.PurseName = Model.Purse.PurseName;
                                                                                                                                    t.SystemId = Model.Purse.SystemId;
                                                                                                                               }).ConfigureAwait(false);
                                                      });
            var goInvoicesIn = new Command(async()=>{
                                                        if (Model.Purse == null)
                                                            return;

                                                        await Navigation.PushAsync<IncomeInvoices.PpListViewModel>((t, p)=>{                                                                                                                        
                                                                                                                                t.PurseName = Model.Purse.PurseName;                                                                                                                        
                                                                                                                                t.SystemId = Model.Purse.SystemId;
                                                                                                                           }).ConfigureAwait(false);
                                                   });
            var issueInvoice = new Command(async ()=>{
                                                         if (Model.Purse == null)
                                                             return;

                                                         // The invoice form gets a data source built from the
                                                         // same name and system id pair.
                                                         await Navigation.PushAsync<OutgoingInvoices.Create>((t, p)=>{                                                                                                                                 
                                                                                                                          t.DataSource = new OutgoingInvoices.CreateInvoiceDataSource{
                                                                                                                                                                                         Purse = Model.Purse.PurseName,
                                                                                                                                                                                         SystemId = Model.Purse.SystemId
                                                                                                                                                                                     };
                                                                                                                     }).ConfigureAwait(false);
                                                     });
            var topup = new Command(async()=>{
                                                if(Model.Purse==null)
                                                    return;

                                                await Navigation.PushAsync<WmToPurse.Index>((t,p)=>{                                                                   
                                                                                                    t.DataSource = new WmToPurse.WmToPurseDataSource(Model.Purse.PurseName, Model.Purse.SystemId);
                                                                                               }).ConfigureAwait(false);
                                           });
            var goDetailed = new Command(async ()=>{
                                                        if (Model.Purse == null)
                                                            return;

                                                        // Unlike the other commands, this hands the whole
                                                        // purse object to the details page.
                                                        await Navigation.PushAsync<PpDetailsViewModel>((t, p)=>{
                                                                                                                   t.Purse = Model.Purse;
                                                                                                               }).ConfigureAwait(false);
                                                    });

            // Called with the row that has just appeared. A load starts only when the model can
            // still load more and that row is the last one. With 20 rows, only the row at index 19
            // triggers it.
            LoadMoreCommand = new ApiCallCommand(async i =>
                                                 {
                                                     if (!Model.CanLoadMore)
                                                         return;

                                                     // Any row that is not a transaction row casts to
                                                     // null and so cannot match the last position by
                                                     // reference.
                                                     var itm = i as Transactions.ListItem;
                                                     if (Items.Any() && Items.IndexOf(itm)==Items.Count-1)
                                                     {
                                                         await LoadMore().ConfigureAwait(false);                                                         
                                                     }
                                                 });

            AddFabMenuItem(SR.Purse_Details_History_Transactions, ImageHelper.Actions.Transactions, goTransact);
            AddFabMenuItem(SR.Purse_Details_History_Invoices, ImageHelper.Actions.OutgoingInvoices, goInvoicesOut);
            AddFabMenuItem(SR.Purse_Details_History_IncomingInvoices, ImageHelper.Actions.IncomingInvoices, goInvoicesIn);
            AddFabMenuItem(SR.Purse_Details_Topup_IssueInvoice, ImageHelper.Actions.SendInvoice, issueInvoice);
            AddFabMenuItem(SR.Purse_Details_Send_ToPurse, ImageHelper.Actions.SendWm, topup);
            AddFabMenuItem(SR.Purses_Root_Details, ImageHelper.Actions.Purses, goDetailed);
            ListEmptyMessage = SR.Transactions_List_ListEmptyMessage;
            PopOnInitException = true;
        }

        /// <summary>
        /// Loads the next page of the model at most once at a time. A call made while a load is
        /// running returns without waiting for it.
        /// </summary>
        private async Task LoadMore()
        {
            if (_isLoading)
                return;

            try
            {
                _isLoading = true;
                IsBusy = true;
                // Model.LoadMore runs on the thread pool so the screen stays responsive. The await
                // resumes on the captured context, so the busy flags are reset there.
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                // The flags are cleared in finally, so a failed load does not leave the list busy
                // or block later loads.
                IsBusy = false;
                _isLoading = false;
            }
        }

        /// <summary>
        /// Links the model to the data source given from outside before the model loads.
        /// </summary>
        protected override void SetupModel()
        {
            Model.DataSource = DataSource;
        }

        /// <summary>
        /// Connects the two model collections to the displayed list and binds the title to the
        /// purse.
        /// </summary>
        protected override void BindModel()
        {
            // Both collections are cast to the shared base type so they can be merged into one
            // change stream.
            var hTransactions = Model.Items
                                     .Connect()
                                     .MyTransform(x => (DetailsListItemBase)new Transactions.ListItem(_user, x));
            var hWallets = Model.Purses
                                .Connect()
                                .MyTransform(x => (DetailsListItemBase)new PseudoPurseCardListItem(x, _user));

            // Or merges the two streams. The comparer puts card rows first and transactions newest
            // first. Binary search keeps inserts cheap. A batch of more than 50 changes resorts
            // the list instead of applying each change.
            SetSourceItems(hTransactions.Or(hWallets)
                                        .Sort(PurseHistoryComparer.Instance, SortOptions.UseBinarySearch, resetThreshold: 50));

            // The title follows the loaded purse's name. Null purses are skipped, and updates are
            // applied on the dispatcher.
            Model.WhenValueChanged(x => x.Purse)
                 .Where(x=>x!=null)
                 .Select(x => x.PurseName)
                 .MyObserveOnDispatcher()
                 .MyBindTo(this, x => x.Title);

            // Called last, after the sources and the title binding are in place.
            base.BindModel();
        }

        /// <summary>
        /// Orders rows for the history list. Any card item sorts before any other row, and two
        /// cards compare equal.
        /// </summary>
        private class PurseHistoryComparer : IComparer<DetailsListItemBase>
        {
            public static readonly PurseHistoryComparer Instance = new PurseHistoryComparer();
            
            public int Compare(DetailsListItemBase a, DetailsListItemBase b)
            {
                if (a is CardDetailsListItemBase && b is CardDetailsListItemBase)
                    return 0;
                if (a is CardDetailsListItemBase)
                    return -1;
                if (b is CardDetailsListItemBase)
                    return 1;                

                // Transactions sort by Id descending. For Ids 5 and 9, Compare returns
                // 9.CompareTo(5) = 1, so Id 9 comes first.
                if (a is Transactions.ListItem x)
                {
                    if (b is Transactions.ListItem y)
                        return y.Id.CompareTo(x.Id);
                }

                // Any pair that is neither card nor transaction-with-transaction compares equal.
                return 0;
            }
        }
    }

    /// <summary>
    /// Lists the send actions offered for one purse, identified by a full purse or a pseudo-purse.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class SendActions : ActionsBase
    {
        private readonly QuaritroUserModel _user;
        
        /// <summary>
        /// The cast chooses the string overload of the base constructor.
        /// </summary>
        public SendActions(QuaritroUserModel user) : base((string)null)
        {
            _user = user;
            // Grouping is forced so the single group heading set in LoadData is shown.
            ForceGrouping = true;
            UseCached = true;
        }

        public TalvoTorWebModelsPursesPurse Purse { get; set; }
        public TalvoTorWebModelsPursesPseudoPurse PseudoPurse { get; set; }

        /// <summary>
        /// A full purse takes precedence over a pseudo-purse. With neither set, the name is null.
        /// </summary>
        string PurseName => Purse?.PurseName ?? PseudoPurse?.PurseName;

        /// <summary>
        /// Only a pseudo-purse supplies a system id, so a full purse is requested with null.
        /// </summary>
        int? SystemId => PseudoPurse?.SystemId;

        /// <summary>
        /// Loads the action list for the current purse and replaces the displayed items with it.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            Title = PurseName;            

            var ds = _user.Purses.GetPurseSendActions(PurseName, SystemId);

            await ds.Load(mode).ConfigureAwait(true);

            // A missing response or item list is treated as a failed page setup, not as an empty
            // list.
            if (ds.Data?.Items == null)
                throw new ViewModelInitException();

            var items = ds.Data
                          .Items
                          .Select(x => x.ToActionItem())
                          .Where(x => x != null)
                          .ToList();

            // Every item gets the same group, so they all appear under one heading.
            foreach (var item in items)
                item.Group = SR.Purse_SendActions_Title;

            // Replaces the source items with the new list.
            SourceItems.Update(items);
        }
    }

    /// <summary>
    /// Lists the top-up actions for one purse. Like SendActions, but the name and system id can
    /// also be set directly.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class TopupActions : ActionsBase
    {
        private readonly QuaritroUserModel _user;
        public TopupActions(QuaritroUserModel user) : base((string)null)
        {
            _user = user;
            ForceGrouping = true;
            UseCached = true;
        }

        /// <summary>
        /// Explicit values used only when no purse object supplies them.
        /// </summary>
        public int? SystemId { get; set; }
        public string PurseName { get; set; }

        public TalvoTorWebModelsPursesPurse Purse { get; set; }
        public TalvoTorWebModelsPursesPseudoPurse PseudoPurse { get; set; }

        /// <summary>
        /// Precedence is full purse, then pseudo-purse, then the explicit PurseName.
        /// </summary>
        private string GetPurseName()
        {
            return Purse?.PurseName ?? PseudoPurse?.PurseName ?? PurseName;
        }

        /// <summary>
        /// The pseudo-purse's id wins over SystemId, and a full purse supplies none. For example,
        /// with Purse set and SystemId = 3, the request uses the purse's name and system id 3.
        /// </summary>
        private int? GetSystemId()
        {
            return PseudoPurse?.SystemId ?? SystemId;
        }

        /// <summary>
        /// Same flow as SendActions.LoadData: set the title, load, reject a missing list, convert,
        /// group, and replace the items.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            var purse = GetPurseName();
            var systemId = GetSystemId();

            // The title is set before the load, so it is shown even if the load fails.
            Title = purse;

            var ds = _user.Purses.GetPurseTopupActions(purse, systemId);

            await ds.Load(mode).ConfigureAwait(true);

            if (ds.Data?.Items == null)
                throw new ViewModelInitException();

            var items = ds.Data
                          .Items
                          .Select(x => x.ToActionItem())
                          .Where(x => x != null)
                          .ToList();

            foreach (var item in items)
                item.Group = SR.Purse_TopupActions_Title;

            SourceItems.Update(items);
        }
    }

    /// <summary>
    /// A purse row that opens the purse's details page when activated.
    /// </summary>
    public class PurseCardListItem : PurseIndexListItem
    {
        protected override Task Navigate()
        {            
            // The details page gets the same purse object this row shows.
            return Navigation.PushAsync<DetailsViewModel>((pvm, p) => pvm.Purse = Purse);
        }

        public PurseCardListItem(TalvoTorWebModelsPursesPurse p,QuaritroUserModel user) : base(p, user, true)
        {
        }
    }
}
