/*
 * Turns one credit transaction into a list row. It copies the identifiers, purses and amount,
 * precomputes the date text and icons, and supplies title and details text that are built on
 * demand. Tapping the row opens that transaction's details.
 */
using System;
using System.Threading.Tasks;
using App.Utils.Extensions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Credit
{
	using Cells;
	using Extensions;

	public class ListItem : DetailsListItemBase
	{
		public long Id { get; set; }
		public string Corr { get; set; }
		public string Description { get; set; }
		public string Purse { get; set; }
		public string CorrPurse { get; set; }
		public decimal Amount { get; set; }
		public string AmountString { get; set; }
		public DateTime UpdateDate { get; set; }
		public IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction Item { get; set; }

		public ListItem(IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction p)
		{
			var date = p.UpdateDate;
			Id = p.Id;
			Item = p;
			ImagePath = p.CorrWmid.GetCorrIcon();
			StatusImage = p.GetIcon();
			var sign = p.IsIncome ? "+" : "-";
			Corr = p.GetCorrText();
			Description = p.Purpose.ReplaceNewLineWithSpace();
			UpdateDate = date;
			Amount = p.Amount;
			// The amount with two decimals, followed by the currency derived from the purse name.
			AmountString = $"{p.Amount:F2} {p.Purse.GetCurrency()}";
			Purse = p.Purse;
			CorrPurse = p.CorrPurse;
			DateText = date.LocalPrettify();
			FormattedTextFunc = () => p.GetCorrListItemTitle();
			// The details line reads "<purses label>: Purse -> CorrPurse", with the purses in the
			// positive-amount colour.
			FormattedDetailsFunc = () => new FormattedString { Spans = { new Span { Text = SR.Purses_List_Title + ": ", TextColor = GuiHelper.Colors.ListItemSubdetailsTextColor }, new Span { Text = $"{Purse} -> {CorrPurse}", TextColor = GuiHelper.Colors.PositiveAmountColor } } };
		}

		protected override Task Navigate()
		{
			return Navigation.PushAsync<Transactions.Details.Index>((vm, page) => vm.Id = Id);
		}

		/// <summary>
		/// Rows are equal when they share the transaction Id; null or another type compares
		/// unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			var p = obj as ListItem;
			return Id == p?.Id;
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
