/*
 * Drives the Indx balance page, which has a header with the trading account's WMZ and portfolio
 * value and a list of holdings below it. The constructor adds the balances collection to the
 * model's dependencies and wires the top-up command and two floating-menu entries, one for own
 * offers and one for transactions. BindModel subscribes the header to the balance record and feeds
 * the list from the balances change stream, wrapping each holding in a BalanceListItem and sorting
 * the rows. LoadData forwards to the base load until one non-cache load has run; after that, the
 * bound streams keep the page current.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using App.Extensions;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using Xamarin.Forms;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Indx;
using TelleTix.Pages;
using TelleTix.Extensions;
using TalvoTor.Api.Core.Indx;
using TelleTix.Models;
using TelleTix.Views.Indx;

namespace TelleTix.ViewModels.Indx
{
    [RegisterViewAttribite(typeof(TelleTix.Views.Indx.Balance))]
    public class Balance : ListViewModelBase<BalanceListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;

        public Balance(QuaritroUserModel user) : base(true, false)
        {
            _user = user;
            Title = Resx.SR.Indx_Balance_Title;
            UseCached = true;

            // The model's dependency is the same balances collection that BindModel later connects
            // to the list.
            Model.AddDeps(user.Indx.Balances);

            UpdateType = 101;

            TopupCommand = new Command(async () => await Navigation.PushAsync<Topup.Index>(false).ConfigureAwait(false));
            this.AddFabMenuItem(Resx.SR.Indx_Balance_MyOffers, ImageHelper.Actions.Menu, new Command(AlMyOffers_Tap));
            this.AddFabMenuItem(Resx.SR.Indx_Transactions_Title, ImageHelper.Actions.Menu, new Command(AlTrans_Tap));
        }

        private FormattedString portfolioBalance;
        public FormattedString PortfolioBalance { get => portfolioBalance; set => SetProperty(ref portfolioBalance, value); }

        public ICommand TopupCommand { get; }

        private FormattedString wmzBalance;
        public FormattedString WmzBalance { get => wmzBalance; set => SetProperty(ref wmzBalance, value); }
    
        private bool _init;

        /// <summary>
        /// Only the first call beyond the cache loads; later refreshes are ignored because the bound
        /// balances stream keeps items current.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            if (!_init)
            {
                // The cached preload (UseCached) does not count as the one load, or the list never
                // reaches the server.
                _init = mode != ApiRequestMode.CacheOnly;

                await base.LoadData(mode).ConfigureAwait(false);
            }
        }
        protected override void BindModel()
        {
            // The header: the trading account's WMZ and its portfolio's value, as the balance loads.
            _user.Indx.Balance.MyWhenAnyPropertyChanged(this, nameof(_user.Indx.Balance.Data))
                .StartWith(_user.Indx.Balance)
                .Where(x => x.Data != null)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                    // StartWith replays the current balance record, so the header fills at once
                    // instead of waiting for the next Data change. Records whose Data is still
                    // null are skipped, and the setters run on the dispatcher because these
                    // properties are bound to the view.
                    WmzBalance = $"{Resx.SR.Indx_Balance_Balance}: {x.Data.Wmz.FormatDecimal()} WMZ";
                    PortfolioBalance = $"{Resx.SR.Indx_Balance_ProtfolioPrice}: {x.Data.Price.FormatDecimal()} WMZ";
                });

            // Held instruments (Count > 0) sort ahead of empty ones, and each group is sorted by
            // name ascending. When one batch has more than 50 changes, DynamicData resets the
            // sorted list instead of moving items one at a time.
            SetSourceItems
            (
                _user.Indx.Balances.Connect(this)
                    .MyTransform(p => new BalanceListItem(p, _user))
                    .Sort(SortExpressionComparer<BalanceListItem>.Descending(x => x.Item.Count > 0).ThenByAscending(x => x.Item.Name), resetThreshold: 50)
            );

            base.BindModel();
        }

        private async void AlMyOffers_Tap()
        {
            await Navigation.PushAsync<Indx.MyOffers>(false).ConfigureAwait(false);
        }

        private async void AlTrans_Tap()
        {
            await Navigation.PushAsync<Indx.Transactions>((v, page) =>
            {
                // Opens transactions with ToolId 0, unlike the per-row History action, which
                // passes the holding's Id.
                v.ToolId = 0;
            }, false).ConfigureAwait(false);
        }
    }
}
