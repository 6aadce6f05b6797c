/*
 * Builds one list row for an Indx trade from its name, notes, currency, purse tail, total, icon
 * and local stamp.
 */
using System;
using Xamarin.Forms;
using TelleTix.Extensions;
using TalvoTorWebModelsIndxTradeModel = IO.Swagger.Model.TalvoTorWebModelsIndxTradeModel;

namespace TelleTix.ViewModels.Indx
{
	public class TradesListItem: DetailsListItemBase
	{
		#region Public properties

		public TalvoTorWebModelsIndxTradeModel Item { get; set; }

		#endregion

		#region Constructors

		public TradesListItem(TalvoTorWebModelsIndxTradeModel p)
		{
			FormattedTextFunc = () => new FormattedString {Spans = {new Span() {Text = $"{p.Name} {p.Notes} {p.Currency.ToLower()} *{p.FromPurse.Substring(p.FromPurse.Length - 4)}"}}};
			// Math.Round uses banker's rounding by default, so Price 2.5 × Notes 5 = 12.5 is shown
			// as 12.
			var total = p.Price * p.Notes;
			FormattedDetailsFunc = () => new FormattedString {Spans = {new Span() {Text = $"{Math.Round(total)} "}, new Span() {Text = $"{p.Currency}"}}};
			ImagePath = p.GetIcon();
			Item = p;
			
			DateText = p.Stamp.LocalPrettify();
		}

		#endregion
	}
}
