/*
 * Builds one row of the escrow contract list from a contract, its matching currency, the user and
 * the list's refresh command. All display values are fixed at construction: expiry date, title,
 * amount text, counterparty and status icons. A cancel context action is attached when the server
 * allows it, and tapping the row opens the Contract details page with the same Id and currency.
 */
using TelleTix.Pages;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using Resx;
using Xamarin.Forms;
using static TelleTix.Extensions.DateTimeExtensions;
using static TelleTix.ImageExtensions;
using static TelleTix.Extensions.GetCorrListItemTitleExtensions;

namespace TelleTix.ViewModels.WmEscrow
{
	public class ContractListItem : DetailsListItemBase
    {
        public ContractListItem(TalvoTorWebModelsEscrowContract p, TalvoTorWebModelsEscrowCurrency currency, QuaritroUserModel user, System.Windows.Input.ICommand refreshCommand)
        {
            // The date shown is the expiry (creation plus Duration days), not the creation date.
            DateText = p.CreationDate.AddDays(p.Duration).LocalPrettify();

            FormattedTextFunc = () => p.GetCorrListItemTitle();

            Currency = currency;
            
            // The template is chosen once here. A null currency, or one without a name, uses the
            // template that has no currency slot, so currency.Name is never read in that case.
            FormattedDetailsFunc = string.IsNullOrEmpty(currency?.Name) ? () =>
                string.Format(SR.WmEscrow_Contract_AmountTemplate, p.Amount) :
                () => string.Format(SR.WmEscrow_Contract_AmountTemplateWithCurrency, p.Amount, currency.Name);

            ImagePath = p.GetCorrIcon();
            
            StatusImage = p.GetStatusIcon();

            Item = p;

            // After a confirmed cancellation, refreshCommand reloads the whole list so the row
            // reflects the new state. Declining the confirmation leaves everything untouched.
            if (p.CanCancel)
            {
                AddContextAction(new MenuItem()
                {
                    Text = SR.WmEscrow_Contracts_Cancel,
                    IsDestructive = true,
                    Command = new ApiCallCommand(async () =>
                    {
                        if (await UserDialogsHelper.Confirm(SR.WmEscrow_Contracts_DoYouReallyWantToCancel).ConfigureAwait(true))
                        {
                            await user.Execute(new Api.Core.Requests.WmEscrow.CancelContractRequest(p.Id)).ConfigureAwait(true);
                            refreshCommand.Execute(null);
                        }
                    })
                });
            }
        }

        /// <summary>
        /// The initializer sets ItemId and Currency on the new Contract view model, and the details
        /// page needs both for its load.
        /// </summary>
        protected override System.Threading.Tasks.Task Navigate()
        {
            return Navigation.PushAsync<Contract>((v, page) =>
            {
                v.ItemId = Item.Id;
                v.Currency = Currency;
            });
        }

        public TalvoTorWebModelsEscrowContract Item { get; set; }

        public TalvoTorWebModelsEscrowCurrency Currency { get; set; }
    }
}
