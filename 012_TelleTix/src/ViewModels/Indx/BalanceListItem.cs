/*
 * Builds one row of the balance list from a BalanceModel: the name as text, the note count as
 * details, and a value line only for held instruments. Each row gets two context actions whose
 * commands carry the model as CommandParameter and open the Trades or MyOffers page for that
 * instrument's Id and name. Tapping the row opens Offers for the instrument's Tool.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Utils.Extensions;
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
        /// One holding: the instrument's name, the notes held and, when any are held, their value
        /// at the current price; the row's menu opens the instrument's trades and own offers.
        /// </summary>
        public BalanceListItem(BalanceModel p, QuaritroUserModel user)
        {
            Item = p;
            Text = p.Name;
            Details = $"{Resx.SR.Indx_Balance_Notes}: {p.Count}";
            if (p.Count > 0)
            {
                // For example, Count 3 at CurrentPrice 1.5 shows 4.5. When Count is 0 or less,
                // WmzText stays null.
                WmzText = $"{Resx.SR.Indx_Balance_ProtfolioPrice}: {(p.Count * p.CurrentPrice).FormatDecimal()}";
            }

            AddContextAction(new MenuItem { Text = Resx.SR.Indx_Balance_History, Command = IndxTrades(), CommandParameter = p });
            AddContextAction(new MenuItem { Text = Resx.SR.Indx_Balance_MyOffers, Command = IndxMyOffers(), CommandParameter = p });
        }

        /// <summary>
        /// A new Command is built on each call, so each row holds its own instances. The parameter
        /// is cast back with as, which gives null for anything but a BalanceModel.
        /// </summary>
        private static ICommand IndxTrades()
        {
            return new Command(async p =>
            {
                var balanceModel = p as BalanceModel;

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
        
        protected override async Task Navigate() => await Navigation.PushAsync<Indx.Offers>((v, page) => v.Tool = Item.Tool, false);
    }
}
