/*
 * Loads one purse and its transactions as a date-ordered history. Load resolves the purse by name
 * or id, then fetches the first transaction page and the purse's send actions together. Date holds
 * the earliest timestamp seen; LoadMore asks for transactions before it and moves it further back.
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
    public class HistoryListModel : Model
    {
        readonly QuaritroUserModel _user;

        private TalvoTorWebModelsPursesPurse purse;

        public PurseDataSource DataSource { get; set; }

        public override async Task Load(Api.Core.ApiRequestMode mode)
		{
		    // Reset to the latest possible value so the cursor starts beyond every item.
		    this.Date = DateTime.MaxValue;
            
		    var name = DataSource.GetName();
		    // A non-empty name takes precedence over the id; a missing purse throws
		    // ViewModelInitException.
		    var p = string.IsNullOrEmpty(name)
		        ? await _user.Purses.WmPurses.GetPurse(DataSource.GetId(), mode).ConfigureAwait(true)
		        : await this._user.Purses.WmPurses.GetPurse(name, mode).ConfigureAwait(true);
		    if (p == null)
		        throw new ViewModelInitException();

		    Purse = p;

		    this.Purses.Clear();
		    
		    this.Purses.Update(new[] { Purse});
		    
            var ds = _user.Transactions.ByPurse(Purse.PurseName, 0);
            
            // Send-action failures are swallowed by the wrapper so history still loads; Refresh mode
            // is replaced by Default for this request.
            var actionsTask = ApiExceptionIgnoreTaskHelper.Wrap(_user
                .Purses.GetPurseSendActions(Purse.PurseName, 0).Get(mode == Api.Core.ApiRequestMode.Refresh ? Api.Core.ApiRequestMode.Default : mode));
            
            await Task.WhenAll(ds.Load(mode), actionsTask).ConfigureAwait(true);

            if (ds.Count > 0)
            {
                // Each item counts by UpdateDate when its SystemId is 0 and by CreateDate
                // otherwise; the cursor is the earliest of these.
                this.Date = ds.Items.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
            }

            // Safe to read synchronously because WhenAll has already completed this task.
            Actions = actionsTask.Result;
            
            CanLoadMore = ds.Count > 0;
            
            Items.Update(ds.ToList());
        }

		public async Task LoadMore()
		{
            // An empty page sets CanLoadMore to false and leaves Date where it was.
            var res = await _user.Transactions.ByPurse(Purse.PurseName, 0).LoadMore(Date).ConfigureAwait(true);

            if (res.Count > 0)
            {
                Date = res.Min(x => x.SystemId == 0 ? x.UpdateDate : x.CreateDate);
            }

            CanLoadMore = res.Count > 0;

            if (res.Count > 0)
	            Items.AddRange(res);
        }

        public DateTime Date { get; set; }
        public bool CanLoadMore { get; private set; }

        public TalvoTorWebModelsPursesPurse Purse
        {
            get => purse;
            set => SetProperty(ref purse, value);
        }

        public TalvoTorWebModelsPurseActionsMenuActionsModel Actions { get; set; }

        public SourceList<TalvoTorWebModelsTransactionsTransaction> Items { get; } = new SourceList<TalvoTorWebModelsTransactionsTransaction>();
        public SourceList<TalvoTorWebModelsPursesPurse> Purses { get; } = new SourceList<TalvoTorWebModelsPursesPurse>();

        public HistoryListModel(QuaritroUserModel user)
        {
            _user = user;
        }
    }
}
