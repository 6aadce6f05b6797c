// Stands in for the TelleTix back end's web API: the routes of the card jobs (top up a purse from
// an attached card, send a purse's money to it) and of money sent to a phone. Handlers read and answer with the app's own models.
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Money()
		{
			MoneyToPhone();
			// A Paymer voucher pays into a purse of its currency, up to what is left on it
			Post("/paymerPayoff/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsPaymerPayoffInitiateModel>();
				var v = c.Store.Vouchers.FirstOrDefault(x => x.Number == m.Number && x.Code == m.Code) ?? throw new Refusal(404, "No such voucher");
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				var amount = m.Amount > 0 ? m.Amount : v.Amount;
				if (purse.Currency != v.Currency || amount > v.Amount)
					throw new Refusal(400, "The voucher cannot pay this into the purse");
				var id = System.Guid.NewGuid();
				c.Store.Payoffs[id] = (v, purse.PurseName, amount, c.User.Wmid);
				c.Store.Started(id, c.User.Wmid);
				return Started(id);
			});
			Get("/paymerPayoff/details/{operationId}", c =>
			{
				var p = Payoff(c);
				return new TalvoTorWebModelsPaymerPayoffDetailsModel { Purse = p.Purse, Number = p.Voucher.Number, Amount = p.Amount };
			});
			Put("/paymerPayoff/complete/{operationId}", c =>
			{
				var p = Payoff(c);
				if (p.Amount > p.Voucher.Amount)
					throw new Refusal(400, "The voucher has been used");
				c.Store.Payoffs.Remove(c.Guid("operationId"));
				c.Store.Ended(c.Guid("operationId"));
				p.Voucher.Amount -= p.Amount;
				c.User.Purses.First(x => x.PurseName == p.Purse).Amount += p.Amount;
				return null;
			});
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
			// A card given by its number pays into the purse through the card service's purse of that currency
			Post("/cardDebit/replenishFromCard", c =>
			{
				var m = c.Body<TalvoTorWebModelsCardDebitReplenishFromCardModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				if ((m.Number ?? "").Count(char.IsDigit) < 16 || string.IsNullOrEmpty(m.ExpiryMonth) || string.IsNullOrEmpty(m.ExpiryYear) || m.Amount <= 0)
					throw new Refusal(400, "The card cannot pay this amount");
				var service = c.Store.Users.First(u => u.Login == "cards").Purses.FirstOrDefault(p => p.Currency == purse.Currency)
					?? throw new Refusal(400, "The card service takes no " + purse.Currency);
				purse.Amount += m.Amount;
				var t = new Store.Transfer
				{
					Id = c.Store.NextId(), From = service.PurseName, To = purse.PurseName, Amount = m.Amount, Notes = "From a bank card", Date = System.DateTime.UtcNow,
					FromBalance = service.Amount, ToBalance = purse.Amount,
				};
				c.Store.NextId();
				c.Store.Transactions.Add(t);
				return new TalvoTorWebModelsTransactionCreateResult { Id = t.Id + 1 };
			});
			// A card credit: the card's service issues the user an invoice, whose payment goes to the card
			Put("/cardCredit/{id}", c =>
			{
				var card = Card(c, c.Int("id"));
				var m = c.Body<TalvoTorWebModelsCardCreditCardCreditModel>();
				if (!card.CanCredit || m.Amount < card.MinCreditAmount || m.Amount > card.MaxCreditAmount)
					throw new Refusal(400, "The card cannot take this amount");
				return CardInvoice(c, card.WmCurrency, m.Amount, $"To the card {card.Number}");
			});
			// Money to a card given by its number: the same invoice of the card service, in the purse's currency
			Post("/cardCredit/withdrawToCard", c =>
			{
				var m = c.Body<TalvoTorWebModelsCardCreditWithdrawToCardModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				var digits = new string((m.Number ?? "").Where(char.IsDigit).ToArray());
				if (digits.Length < 16)
					throw new Refusal(400, "No such card number");
				return CardInvoice(c, purse.Currency, m.Amount, $"To the card *{digits.Substring(digits.Length - 4)}");
			});
		}

		static void MoneyToPhone()
		{
			// Money to a phone goes to the purse of the same type of the user who signs in with that phone
			Get("/wmToPhone/limits", c => c.Store.PurseTypes.Select(t => new TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel { Type = t.Name, Min = 1, Max = 15000 }).ToList());
			Post("/wmToPhone/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel>();
				var digits = new string((m.ToPhone ?? "").Where(char.IsDigit).ToArray());
				var owner = c.Store.Users.FirstOrDefault(u => digits.Length > 0 && new string((u.Login ?? "").Where(char.IsDigit).ToArray()) == digits)
					?? throw new Refusal(404, "No user has this phone");
				var type = c.User.Purses.FirstOrDefault(p => p.PurseName == m.FromPurse)?.Type ?? throw new Refusal(400, "The purse is not yours");
				var to = owner.Purses.FirstOrDefault(p => p.Type == type) ?? throw new Refusal(404, "The phone's owner has no purse of this type");
				var id = c.Store.Initiate(c.User, m.FromPurse, to.PurseName, m.Amount, m.Notes);
				c.Store.Phones[id] = m.ToPhone;
				return new TalvoTorWebModelsInitiateWmToPhoneResult { OperationId = id, ConfirmationMethods = TalvoTorWebModelsInitiateWmToPhoneResult.ConfirmationMethodsEnum.NUMBER_128 };
			});
			Get("/wmToPhone/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				var owner = c.Store.FindUser(c.Store.OwnerOf(op.To));
				return new TalvoTorWebModelsWmToPhoneTransDetailsModel
				{
					Phone = c.Store.Phones[c.Guid("operationId")], FromPurse = op.From, Amount = op.Amount, Notes = op.Notes,
					Recepient = new TalvoTorWebModelsWmToPhoneWmRecepientModel { Name = owner.Nick, Wmid = owner.Wmid, Purse = op.To },
				};
			});
			Put("/wmToPhone/complete/{operationId}", c => new TalvoTorWebModelsCreateResult(c.Store.Complete(c.User, c.Guid("operationId")).Id));
		}

		/// <summary>The card service's invoice to the user, whose payment the service sends to the card.</summary>
		static TalvoTorWebModelsCardCreditCreateResult CardInvoice(Call c, string currency, decimal amount, string description)
		{
			var service = c.Store.Users.First(u => u.Login == "cards");
			var b = new Store.Bill
			{
				Id = c.Store.NextId(), Issuer = service.Wmid, Payer = c.User.Wmid, Amount = amount, Description = description, IssueDate = System.DateTime.UtcNow,
				Purse = (service.Purses.FirstOrDefault(p => p.Currency == currency) ?? throw new Refusal(400, "The card service takes no " + currency)).PurseName,
			};
			c.Store.Invoices.Add(b);
			return new TalvoTorWebModelsCardCreditCreateResult { Id = b.Id };
		}

		static (Store.Voucher Voucher, string Purse, decimal Amount, string Wmid) Payoff(Call c) =>
			c.Store.Payoffs.TryGetValue(c.Guid("operationId"), out var p) && p.Wmid == c.User.Wmid ? p : throw new Refusal(404, "No such operation");

		static TalvoTorWebModelsCardsCard Card(Call c, int id) => c.User.Cards.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such card");
	}
}
