using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TalvoTor.Api.Core;
using TalvoTor.Api.Core.Indx;
using Xamarin.Forms;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Indx;
using TelleTix.Pages;
using TelleTix.Models;
using TelleTix.Views.Indx;

namespace TelleTix.ViewModels.Indx
{
    public class BalanceListItem : DetailsListItemBase
    {
        public BalanceModel Item { get; set; }

        private FormattedString wmzText;
        public FormattedString WmzText { get => wmzText; set => SetProperty(ref wmzText, value); }

        /// <summary>
        /// The command parameter is cast with "as"; a parameter that is not a BalanceModel leaves
        /// balanceModel null and the navigation lambda would throw.
        /// </summary>
        private static ICommand IndxTrades()
        {
            return new Command(async p =>
            {
                var balanceModel = p as BalanceModel;

                // Passes the instrument's id and name so the trades page is scoped to this one
                // holding.
                await Navigation.PushAsync<Indx.Trades>((vm, page) => { vm.ToolId = balanceModel.Id; vm.ToolName = balanceModel.Name; }, false).ConfigureAwait(false);
            });
        }

        private static ICommand IndxMyOffers()
        {
            return new Command(async p =>
            {
                var balanceModel = p as BalanceModel;

                await Navigation.PushAsync<MyOffers>((vm, page) => { vm.ToolId = balanceModel.Id; vm.ToolName = balanceModel.Name; }, false).ConfigureAwait(false);
            });
        }
        
        /// <summary>
        /// Tapping the row itself opens offers for the instrument's Tool rather than trades.
        /// </summary>
        protected override async Task Navigate() => await Navigation.PushAsync<Indx.Offers>((v, page) => v.Tool = Item.Tool, false);
    }
}
