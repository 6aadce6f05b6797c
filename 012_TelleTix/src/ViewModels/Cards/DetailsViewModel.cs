/*
 * Shows one card's details, looked up by Id and Type, and offers top-up and purse replenishment
 * actions as the card allows. LoadData rebuilds the fields and actions on each call, so the cached
 * and fresh loads enabled by UseCached replace each other rather than stacking.
 */
using System;
using System.Threading.Tasks;

using App.Core;
using App.Core.Exceptions;
using App.Core.Extensions;
using App.Utils.Extensions;

using Api.Core;

using IO.Swagger.Model;

using Xamarin.Forms;

using TelleTix.Core;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.ViewModels.CardCredit;
using TelleTix.ViewModels.CardDebit;
using TelleTix.Extensions;

using TelleTix.ViewModels.Cards;
using TelleTix.Controls;
using TelleTix.Pages;
using TelleTix.Views;

namespace TelleTix.ViewModels.Cards
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class DetailsViewModel : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// Id and Type together identify the card for GetCard, and both are forwarded to the credit
        /// and debit pages.
        /// </summary>
        public int Id { get; set; }

        public int Type { get; set; }

        public DetailsViewModel(QuaritroUserModel user)
        {
            _user = user;
            
            Title = Resx.SR.Card_Details_Title;
            UseCached = true;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var card = await _user.Cards.GetCard(Id, Type, mode);

            // A missing card fails initialisation rather than showing an empty page.
            if (card == null)
            {
                throw new ViewModelInitException();
            }

            // Clearing first keeps a repeated load from duplicating the rows.
            Fields.Clear();

            Fields.Add(new ImageField(card.GetIcon(), Resx.SR.Card_Details_Number, card.Number, true) { WrapImage = true });
            Fields.Add(new DetailsField(Resx.SR.Card_Details_Description, card.Description.ReplaceNewLineWithSpace(), true, false));
            Fields.Add(new DetailsField(Resx.SR.Card_Details_Currency, card.Currency, true, false));
            Fields.Add(new DetailsField(Resx.SR.Card_Details_Amount, card.GetAmount(), true, false));
            Fields.Add(new DetailsField(Resx.SR.Card_Details_Created, card.DateCreated, true, false));

            if (!string.IsNullOrEmpty(card.InfoUrl))
            {
                // The link row appears only when the card has an info URL; without link text it
                // falls back to the generic visit label.
                Fields.Add(new UriDetailsField(Resx.SR.Card_Details_Details, card.InfoUrlText ?? Resx.SR.Card_Details_VisitUrl, card.InfoUrl) { });
            }

            // Menu and toolbar items are cleared for the same reason as the fields, before the
            // actions are chosen again.
            FabMenuItems.Clear();

            ToolbarItems.Clear();
            // A card that allows both operations gets two floating menu items; one that allows a
            // single operation gets it as the main action; a card that allows neither gets no
            // action.
            if(card.CanCredit && card.CanDebit)
            {
                AddFabMenuItem(Resx.SR.Card_Details_TopupCard, ImageHelper.Actions.TopupCard, new Command(async () => await Navigation.PushAsync<TelleTix.ViewModels.CardCredit.Index>((vm, _) => { vm.Id = Id; vm.Type = Type; }).ConfigureAwait(false)));
                AddFabMenuItem(Resx.SR.Card_Details_ReplenishPurse, ImageHelper.Actions.DebitCard, new Command(async () => await Navigation.PushAsync<TelleTix.ViewModels.CardDebit.Index>((vm, _) => { vm.Id = Id; vm.Type = Type; }).ConfigureAwait(false)));
            }
            else if(card.CanCredit)
            {
                AddMainAction(Resx.SR.Card_Details_TopupCard, ImageHelper.Actions.TopupCard, new Command(async () => await Navigation.PushAsync<TelleTix.ViewModels.CardCredit.Index>((vm, _) => { vm.Id = Id; vm.Type = Type; }).ConfigureAwait(false)));
            }
            else if(card.CanDebit)
            {
                AddMainAction(Resx.SR.Card_Details_ReplenishPurse, ImageHelper.Actions.DebitCard, new Command(async () => await Navigation.PushAsync<TelleTix.ViewModels.CardDebit.Index>((vm, _) => { vm.Id = Id; vm.Type = Type; }).ConfigureAwait(false)));
            }
        }
    }
}
