// Stands in for the TelleTix back end's web API: the routes of the card jobs (top up a purse from
// an attached card or any bank card, send a purse's money to them), of money sent to a phone or a
// crypto address and of merchants' payment requests. Handlers read and answer with the app's own models.
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Money()
		{
			MoneyToPhone();
			AnyCard();
			Crypto();
			Merchant();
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
				// The voucher's money comes through the services' purse of its currency.
				FromService(c, c.Store.FindUser("100000000009"), c.User.Purses.First(x => x.PurseName == p.Purse), p.Amount, "Paymer voucher " + p.Voucher.Number);
				p.Voucher.Amount -= p.Amount;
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
				FromCard(c, purse, m.Amount);
				card.Amount -= m.Amount;
				return new TalvoTorWebModelsCardDebitCardDebitInitiateResultModel { ResultMessage = $"{m.Amount:F2} {purse.Currency} came from the card" };
			});
			// A card given by its number pays into the purse through the card service's purse of that currency
			Post("/cardDebit/replenishFromCard", c =>
			{
				var m = c.Body<TalvoTorWebModelsCardDebitReplenishFromCardModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				if ((m.Number ?? "").Count(char.IsDigit) < 16 || string.IsNullOrEmpty(m.ExpiryMonth) || string.IsNullOrEmpty(m.ExpiryYear) || m.Amount <= 0)
					throw new Refusal(400, "The card cannot pay this amount");
				return new TalvoTorWebModelsTransactionCreateResult { Id = FromCard(c, purse, m.Amount).Id + 1 };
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

		static void AnyCard()
		{
			// Any bank card: the currencies its number is taken in, the one built-in way for an amount
			// (paid at par in the card's currency), a top-up that the bank accepts at once
			Post("/topupFromCard/currencies", c => CardCurrencies(c, c.Body<TalvoTorWebModelsTopupFromCardGetCurrenciesModel>().Number));
			Post("/withdrawToCard/currencies", c => CardCurrencies(c, c.Body<TalvoTorWebModelsTopupFromCardGetCurrenciesModel>().Number));
			foreach (var path in new[] { "/topupFromCard/cardTopupMethods/{purse}", "/withdrawToCard/cardWithdrawMethods/{purse}" })
			{
				Post(path, CardMethods);
				Post(path + "/{systemId}", CardMethods);
			}
			Handler topup = c =>
			{
				var m = c.Body<TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel>();
				var purse = CardPurse(c, m.Number, m.CardCurrency, m.Amount);
				if (string.IsNullOrEmpty(m.Cvv) || m.ExpiryMonth < 1 || m.ExpiryMonth > 12)
					throw new Refusal(400, "The card's details are not right");
				FromCard(c, purse, m.Amount);
				const string back = "https://cards.example/topup/return";
				return new TalvoTorWebModelsTopupFromCardTopupFromCardResultModel { PayAmount = m.Amount, ReturnUrl = back, RedirectUrl = back + "?code=0" };
			};
			Post("/topupFromCard/initiate/{purse}", topup);
			Post("/topupFromCard/initiate/{purse}/{systemId}", topup);
		}

		static List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel> CardCurrencies(Call c, string number) =>
			(number ?? "").Count(char.IsDigit) >= 12 ? c.Store.CardCurrencies : new List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>();

		/// <summary>The user's purse of the call that a card currency can pay into or from, for an amount within its limits.</summary>
		static TalvoTorWebModelsPursesPurse CardPurse(Call c, string number, string currency, decimal amount)
		{
			var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == c["purse"]) ?? throw new Refusal(400, "The purse is not yours");
			var cc = CardCurrencies(c, number).FirstOrDefault(x => x.CardCurrency == currency && x.WmCurrencies.Contains((int)purse.Type))
				?? throw new Refusal(400, "The card takes no money for this purse");
			if (amount < cc.MinAmount || amount > cc.MaxAmount)
				throw new Refusal(400, "The amount is out of the card's limits");
			return purse;
		}

		static object CardMethods(Call c)
		{
			var m = c.Body<TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel>();
			CardPurse(c, m.Number, m.CardCurrency, m.Amount);
			return new List<TalvoTorWebModelsTopupFromCardCardTopupMethod>
			{
				new TalvoTorWebModelsTopupFromCardCardTopupMethod
				{
					Id = 1, Name = "Bank card", IsBuiltin = true, AmountRequested = m.Amount,
					Fee = new TalvoTorWebModelsTopupFromCardCardTopupMethodFee { WmAmount = m.Amount, PayAmount = m.Amount, PayCurrency = m.CardCurrency },
				},
			};
		}

		/// <summary>Money from a bank card into the purse through the card service's purse of its currency; the incoming transaction is the next id.</summary>
		static Store.Transfer FromCard(Call c, TalvoTorWebModelsPursesPurse purse, decimal amount) =>
			FromService(c, c.Store.Users.First(u => u.Login == "cards"), purse, amount, "From a bank card");

		/// <summary>Money from outside (a bank card, a voucher) into the purse through a service's purse of its currency, a transaction of the purse's history.</summary>
		static Store.Transfer FromService(Call c, Store.User user, TalvoTorWebModelsPursesPurse purse, decimal amount, string notes)
		{
			var service = user.Purses.FirstOrDefault(p => p.Currency == purse.Currency)
				?? throw new Refusal(400, $"{user.Nick} takes no {purse.Currency}");
			purse.Amount += amount;
			var t = new Store.Transfer
			{
				Id = c.Store.NextId(), From = service.PurseName, To = purse.PurseName, Amount = amount, Notes = notes, Date = System.DateTime.UtcNow,
				FromBalance = service.Amount, ToBalance = purse.Amount,
			};
			c.Store.NextId();
			c.Store.Transactions.Add(t);
			return t;
		}

		static void Crypto()
		{
			// A crypto withdrawal: the options for an address of the purse's form, then the service's
			// invoice for the amount and fee, whose payment it sends to the address
			Get("/cryptoWithdraw/storedWithdrawAddresses/{purse}", c => c.Store.CryptoAddresses.Where(x => x.Purse == CryptoPurse(c).PurseName).Select(x => x.Address).ToList());
			Post("/cryptoWithdraw/withdrawOptions/{purse}", c =>
			{
				CryptoPurse(c);
				var o = c.Store.CryptoWithdraw;
				return new TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel
				{
					Options = o.Options, Parameters = o.Parameters, RateWmInOneCrypto = o.RateWmInOneCrypto, Decimals = o.Decimals, AddressRegex = o.AddressRegex,
					SupportsStoredAdresses = o.SupportsStoredAdresses, NormalizedAddress = CryptoAddress(c, c.Body<TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel>().Address),
				};
			});
			Post("/cryptoWithdraw/initiateWithdraw/{purse}/{address}", c =>
			{
				var purse = CryptoPurse(c);
				var address = CryptoAddress(c, System.Uri.UnescapeDataString(c["address"]));
				var m = c.Body<TalvoTorWebModelsCryptoWithdrawWithdrawModel>();
				var o = c.Store.CryptoWithdraw.Options.FirstOrDefault(x => x.WithdrawType == m.WithdrawType) ?? throw new Refusal(400, "No such way to withdraw");
				if (m.Amount < o.MinAmount || m.Amount > o.MaxAmount || m.Fee < o.MinFee || m.Fee > o.MaxFee)
					throw new Refusal(400, "The amount or fee is out of the limits");
				// An address is saved once for its purse; saved again (the withdrawal started again), it takes the latest name
				if (!string.IsNullOrEmpty(m.AddressName))
				{
					c.Store.CryptoAddresses.RemoveAll(x => x.Purse == purse.PurseName && x.Address.Address == address);
					c.Store.CryptoAddresses.Add((purse.PurseName, new TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel { Address = address, Name = m.AddressName }));
				}
				var service = c.Store.FindUser("100000000009");
				return new TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult { InvoiceId = CardInvoice(c, purse.Currency, m.Amount + m.Fee, $"To {address}", service).Id };
			});
		}

		static TalvoTorWebModelsPursesPurse CryptoPurse(Call c) =>
			c.User.Purses.FirstOrDefault(p => p.PurseName == c["purse"] && p.CanCryptoWithdraw) ?? throw new Refusal(400, "The purse cannot withdraw to crypto");

		static string CryptoAddress(Call c, string address) =>
			System.Text.RegularExpressions.Regex.IsMatch(address = (address ?? "").Trim(), c.Store.CryptoWithdraw.AddressRegex ?? ".") ? address : throw new Refusal(400, "Not an address of this currency");

		static void Merchant()
		{
			// A merchant's payment request, by its session id: paid from a purse of one of its prices' currencies
			Get("/wmMerchant/{sid}", c => MerchantPayment(c, c["sid"]));
			Post("/wmMerchant/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmMerchantInitiateModel>();
				var p = MerchantPayment(c, m.SessionId).Payment;
				var id = c.Store.Initiate(c.User, m.FromPurse, p.Purse, p.Amount + p.Comiss, "Payment of the order " + p.SessionId);
				c.Store.MerchantOperations[id] = p.SessionId;
				return Started(id);
			});
			Get("/wmMerchant/paymentDetails/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				var p = MerchantPayment(c, c.Store.MerchantOperations[c.Guid("operationId")]).Payment;
				return new TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel { FromPurse = op.From, ToPurse = op.To, Amount = p.Amount, Comission = p.Comiss, SmsComission = p.ComissSms, SessionId = p.SessionId };
			});
			Put("/wmMerchant/complete/{operationId}", c =>
			{
				var sid = c.Store.MerchantOperations.TryGetValue(c.Guid("operationId"), out var s) ? s : throw new Refusal(404, "No such operation");
				var t = c.Store.Complete(c.User, c.Guid("operationId"));
				c.Store.MerchantPayments.Remove(MerchantPayment(c, sid));
				return new TalvoTorWebModelsCreateResult(t.Id);
			});
			Post("/wmMerchant/cancel/{sid}", c => { c.Store.MerchantPayments.Remove(MerchantPayment(c, c["sid"])); return null; });
		}

		static TalvoTorWebModelsWmMerchantPaymentDetailsModel MerchantPayment(Call c, string sid) =>
			c.Store.MerchantPayments.FirstOrDefault(x => x.Payment.SessionId == sid) ?? throw new Refusal(404, "No such payment request");

		/// <summary>The card service's (or another service's) invoice to the user, whose payment the service sends to the card.</summary>
		static TalvoTorWebModelsCardCreditCreateResult CardInvoice(Call c, string currency, decimal amount, string description, Store.User service = null)
		{
			service ??= c.Store.Users.First(u => u.Login == "cards");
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
