/*
 * Loads a pseudo purse and its transactions as a date-ordered history. The purse lookup and the
 * first transaction page run together. Date keeps the earliest timestamp seen, and LoadMore pages
 * backward from it using the loaded purse's name and system id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Exceptions;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Core.Notifications;
using TelleTix.Extensions;

namespace TelleTix.Models.Purses.Details
{
    public class PpHistoryListModel : Model
    {
        readonly QuaritroUserModel _user;

        private TalvoTorWebModelsPursesPseudoPurse purse;

        public PPurseDataSource DataSource { get; set; }

        public override async Task Load(Api.Core.ApiRequestMode mode)
		{
            Date = DateTime.MaxValue;
            var name = DataSource.GetName();

            // Refresh mode passes through; every other mode reads the cache and tries to update.
            var pt = _user.Purses.PseudoPurses.GetPurse(DataSource.GetSystemId(), name, mode == Api.Core.ApiRequestMode.Refresh ? mode : Api.Core.ApiRequestMode.CacheAndTryToUpdate);

            var ds = _user.Transactions.ByPurse(name, DataSource.GetSystemId());

            // Both requests finish before the purse is checked, so a missing purse throws
            // ViewModelInitException only after the transactions have loaded.
            await Task.WhenAll(pt, ds.Load(mode)).ConfigureAwait(true);

            Purse = pt.Result;

            if (Purse == null)
                throw new ViewModelInitException();

            Purses.Update(new[] { Purse });

            if (ds.Count > 0)
            {
                // Uses UpdateDate for items with SystemId 0 and CreateDate otherwise; the earliest
                // becomes the cursor.
                Date = ds.Items.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
            }

            CanLoadMore = ds.Count > 0;
            Items.Update(ds.ToList());
        }

		public async Task LoadMore()
		{
            // Paging uses the loaded Purse, not DataSource, so it requires a completed Load.
            var res = await _user.Transactions.ByPurse(Purse.PurseName, Purse.SystemId).LoadMore(Date).ConfigureAwait(true);

            if (res.Count > 0)
            {
                Items.AddRange(res);
                Date = res.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
            }

            // An empty page leaves Date unchanged and turns off further paging.
            CanLoadMore = res.Count > 0;
        }
        
        public DateTime Date { get; set; }
        public bool CanLoadMore { get; private set; }

        public TalvoTorWebModelsPursesPseudoPurse Purse
        {
            get => purse;
            set => SetProperty(ref purse, value);
        }

        public SourceList<TalvoTorWebModelsTransactionsTransaction> Items { get; } = new SourceList<TalvoTorWebModelsTransactionsTransaction>();
        public SourceList<TalvoTorWebModelsPursesPseudoPurse> Purses { get; } = new SourceList<TalvoTorWebModelsPursesPseudoPurse>();

        public PpHistoryListModel(QuaritroUserModel user)
        {
            _user = user;
        }
    }
}
