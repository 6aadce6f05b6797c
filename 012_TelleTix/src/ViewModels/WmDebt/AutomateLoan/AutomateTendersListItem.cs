/*
 * Wraps one debt tender for the offers list. The date line shows the return period, the main text
 * the amount, the details the return percent, and the icon comes from the currency. A tap, or
 * GetNavigateTask, pushes the tender form with this tender set as its Item.
 */
using System.Threading.Tasks;
using IO.Swagger.Model;
using Resx;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmDebt.AutomateLoan
{
	public class AutomateTendersListItem : DetailsListItemBase
	{
		public TalvoTorWebModelsWmDebtDebtTender Item { get; set; }
		public AutomateTendersListItem(TalvoTorWebModelsWmDebtDebtTender p)
		{
			DateText = $"{SR.WmDebt_Tender_Offers_UpTo} {p.ReturnPeriodString}";
			FormattedText = (FormattedString)$"{SR.WmDebt_Tender_Offers_UpTo} {p.AmountString}";
			Details =  p.ReturnPercentString;
			ImagePath = p.Currency.GetPurseIcon();
			Item = p;
		}

		protected override Task Navigate()
		{
			return Navigation.PushAsync<Index>((v, page) =>
			{
				v.Item = Item;
			});
		}

		/// <summary>
		/// The same navigation as a tap, awaitable (the list opens a lone offer directly).
		/// </summary>
		public Task GetNavigateTask() => Navigate();
	}
}
