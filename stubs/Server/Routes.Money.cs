// Stands in for the TelleTix back end's web API: the routes of the card jobs (top up a purse from
// an attached card, send a purse's money to it). Handlers read and answer with the app's own models.
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Money()
		{
			// A card debit without the bank's 3-D Secure step: the card's money goes into the purse at once
			Post("/cardDebit/initiate/{id}/{type}", c =>
			{
				var card = Card(c, c.Int("id"));
				var m = c.Body<TalvoTorWebModelsCardDebitCardDebitInitiateModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				if (!card.CanDebit || m.Amount < card.MinDebitAmount || m.Amount > card.MaxDebitAmount || m.Amount > card.Amount)
					throw new Refusal(400, "The card cannot pay this amount");
				card.Amount -= m.Amount;
				purse.Amount += m.Amount;
				return new TalvoTorWebModelsCardDebitCardDebitInitiateResultModel { ResultMessage = $"{m.Amount:F2} {purse.Currency} came from the card" };
			});
			// A card credit: the card's service issues the user an invoice, whose payment goes to the card
			Put("/cardCredit/{id}", c =>
			{
				var card = Card(c, c.Int("id"));
				var m = c.Body<TalvoTorWebModelsCardCreditCardCreditModel>();
				if (!card.CanCredit || m.Amount < card.MinCreditAmount || m.Amount > card.MaxCreditAmount)
					throw new Refusal(400, "The card cannot take this amount");
				var service = c.Store.Users.First(u => u.Login == "cards");
				var b = new Store.Bill
				{
					Id = c.Store.NextId(), Issuer = service.Wmid, Purse = service.Purses.First(p => p.Currency == card.WmCurrency).PurseName, Payer = c.User.Wmid,
					Amount = m.Amount, Description = $"To the card {card.Number}", IssueDate = System.DateTime.UtcNow,
				};
				c.Store.Invoices.Add(b);
				return new TalvoTorWebModelsCardCreditCreateResult { Id = b.Id };
			});
		}

		static TalvoTorWebModelsCardsCard Card(Call c, int id) => c.User.Cards.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such card");
	}
}
