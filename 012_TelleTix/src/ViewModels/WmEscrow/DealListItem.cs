/*
 * Builds the list row for one escrow deal. The constructor sets its date, title, amount details
 * and icons, and adds Accept and Cancel context actions only when the deal allows them. Each
 * action asks for confirmation, sends the request through the given user, then runs the refresh
 * command. Tapping the row opens the Deal view with this deal's id and currency.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core.Requests.WmEscrow;
using App.Core;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using Xamarin.Forms;
using TelleTix.Core.Attributes;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.WmEscrow
{
	public class DealListItem : DetailsListItemBase
	{
		public TalvoTorWebModelsEscrowDeal Item { get; set; }
		public TalvoTorWebModelsEscrowCurrency Currency { get; set; }

		protected override Task Navigate()
		{
			return Navigation.PushAsync<Deal>((v, page) =>
			{
				v.ItemId = Item.Id;
				v.Currency = Currency;
			}, false);
		}

		public DealListItem(
			TalvoTorWebModelsEscrowDeal p, 
			TalvoTorWebModelsEscrowCurrency currency, 
			QuaritroUserModel user,
			ICommand refreshCommand)
		{
			// The shown date is the due date: creation date plus Duration days, so a deal created
			// on day X with Duration 3 shows X+3.
			DateText       = p.CreationDate.AddDays(p.Duration).LocalPrettify();
			FormattedTextFunc  = () => p.GetCorrListItemTitle();

			Currency = currency;
			
			// A non-empty name also means currency is not null, so the else branch can read
			// RateToRub directly.
			if (string.IsNullOrEmpty(currency?.Name))
			{
				FormattedDetailsFunc = () => new FormattedString {Spans =
				{
					new Span {Text = $"{p.Amount}"},
					new Span {Text = " ", FontAttributes = FontAttributes.Bold},
					new Span {Text = $"{Currency?.Name}"},
				}};
			}
			else
			{
				FormattedDetailsFunc = () => new FormattedString {Spans =
				{
					new Span {Text = $"{p.Amount}"},
					new Span {Text = " ", FontAttributes = FontAttributes.Bold},
					new Span {Text = $"{Currency?.Name}"},
					new Span {Text = " " + global::App.Utils.MathHelper.PrettyDisp(p.Amount * currency.RateToRub) + "₽", FontAttributes = FontAttributes.Bold, FontSize = 13},
				}};
			}

			ImagePath   = p.GetCorrIcon();
			StatusImage = p.GetStatusIcon();

			Item = p;

			if (p.CanAccept)
			{
				AddContextAction(new MenuItem
				{
					Text = SR.WmEscrow_Deals_Accept,
					Command =new ApiCallCommand(async () =>
					{
						if (await UserDialogsHelper.Confirm(SR.WmEscrow_Deals_DoYouReallyWantToAccept).ConfigureAwait(true))
						{
							await user.Execute(new ConfirmDealRequest( p.Id)).ConfigureAwait(true);
							// The list refreshes only after the user confirms and the request
							// completes; if Execute throws, the refresh is skipped.
							refreshCommand.Execute(null);
						}
					})
				});
			}

			if (p.CanCancel)
			{
				AddContextAction(new MenuItem
				{
					Text = SR.WmEscrow_Deals_Cancel,
					IsDestructive = true,
					Command = new ApiCallCommand(async () =>
					{
						if (await UserDialogsHelper.Confirm(SR.WmEscrow_Deals_DoYouReallyWantToCancel).ConfigureAwait(true))
						{
							await user.Execute(new CancelDealRequest(p.Id)).ConfigureAwait(true);
							refreshCommand.Execute(null);
						}
					})
				});
			}
		}
	}
}
