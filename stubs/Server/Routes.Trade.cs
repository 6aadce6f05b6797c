// Stands in for the TelleTix back end's routes of the trade jobs: pay for services, market and
// coupons, credit and escrow, exchange and trading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Trade()
		{
			Debt();
			Exchanger();
			Indx();

			// Pay for services: categories and providers, a mobile number's operator
			Get("/telepay/categories", c => c.Store.Telepay.Categories.Select(x => new TalvoTorWebModelsTelepayCategory
			{
				Id = x.Id, Name = x.Name, IsMain = x.IsMain,
				ContractorsCount = c.Store.Telepay.Contractors.Count(p => p.Enabled && p.Categories?.Contains(x.Id) == true),
			}).ToList());
			Get("/telepayFrontend/contractors", c => c.Store.Telepay.Contractors);
			Get("/telepayFrontend/contractor/{id}", c => c.Store.Contractor(c.Int("id")));
			Get("/telepay/phoneContractor/{phone}", c =>
			{
				var phone = c["phone"];
				var prefix = c.Store.Telepay.PhonePrefixes.Keys.Where(phone.StartsWith).OrderByDescending(p => p.Length).FirstOrDefault()
					?? throw new Refusal(404, "No operator serves this number");
				return new TalvoTorWebModelsTelepayPhoneContractorModel { Contractor = c.Store.Telepay.PhonePrefixes[prefix], Account = phone };
			});

			// A payment: the provider's form checked, then started, confirmed and completed as a transfer to the service's purse
			Post("/telepayFrontend/startPayment/{id}", c =>
			{
				var contractor = c.Store.Contractor(c.Int("id"));
				var m = c.Body<TalvoTorWebModelsTelepayStartPaymentModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				if (purse.Currency != contractor.Currency)
					throw new Refusal(400, "The provider takes only " + contractor.Currency);
				var values = (m.Parameters ?? new List<TalvoTorWebModelsTelepayPaymentParameterModel>()).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.Last().Value);
				foreach (var control in contractor.PaymentScript.Forms.SelectMany(f => f.Pages).SelectMany(p => p.Controls).Where(x => !x.IsReadonly))
				{
					values.TryGetValue(control.Name, out var value);
					if (string.IsNullOrEmpty(value) ? control.Required : !Regex.IsMatch(value, string.IsNullOrEmpty(control.Regex) ? "." : control.Regex))
						throw new Refusal(400, "Wrong value: " + (control.Lingvo?.Header ?? control.Name));
				}
				decimal.TryParse(values.GetValueOrDefault("amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
				var limits = contractor.PaymentScript.Forms.SelectMany(f => f.Pages).SelectMany(p => p.Controls).FirstOrDefault(x => x.Name == "amount");
				if (amount <= 0 || limits != null && (amount < limits.MinValue || limits.MaxValue > 0 && amount > limits.MaxValue))
					throw new Refusal(400, "The amount is out of the provider's limits");
				var ctx = new Store.TelepayContext
				{
					Wmid = c.User.Wmid, Contractor = contractor, Payment = new TalvoTorWebModelsTelepayPaymentStatusResult
					{
						ContractorId = contractor.Id, Account = values.GetValueOrDefault("account"), FromPurse = purse.PurseName, TopupAmount = amount, PayAmount = amount,
						Parameters = values.Select(v => new TalvoTorWebModelsTelepayPaymentParameter { Name = v.Key, Value = v.Value }).ToList(),
						Agreements = new List<TalvoTorWebModelsTelepayAgreement>(),
					},
				};
				var id = Guid.NewGuid();
				c.Store.TelepayContexts[id] = ctx;
				return new TalvoTorWebModelsTelepayStartPaymentResult { ContextId = id, Payment = ctx.Payment };
			});
			Get("/telepayFrontend/details/{contextId}", c => TelepayContext(c, c.Guid("contextId")).Payment);
			Post("/telepayFrontend/initiate", c =>
			{
				var ctx = TelepayContext(c, c.Body<TalvoTorWebModelsTelepayInitiateFrontendPaymentModel>().ContextId);
				var p = ctx.Payment;
				ctx.OperationId = c.Store.Initiate(c.User, p.FromPurse, c.Store.ServicePurse(c.Store.Telepay.Wmid, ctx.Contractor.Currency), p.PayAmount,
					$"{ctx.Contractor.Name}: {p.Account}");
				return Started(ctx.OperationId);
			});
			Get("/telepayFrontend/paymentDetails/{operationId}", c =>
			{
				var p = TelepayOperation(c, c.Guid("operationId")).Context.Payment;
				return new TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel { Contractor = p.ContractorId, FromPurse = p.FromPurse, PayAmount = p.PayAmount, Account = p.Account };
			});
			Put("/telepayFrontend/complete/{operationId}", c =>
			{
				var (id, ctx) = TelepayOperation(c, c.Guid("operationId"));
				var t = c.Store.Complete(c.User, ctx.OperationId);
				c.Store.TelepayContexts.Remove(id);
				var p = ctx.Payment;
				var payment = new TalvoTorWebModelsTelepayPayment
				{
					Id = c.Store.NextId(), Account = p.Account, Contractor = p.ContractorId, Amount = p.TopupAmount, Currency = ctx.Contractor.Currency,
					PayAmount = p.PayAmount, PayCurrency = ctx.Contractor.Currency, PayTranId = t.Id, Stamp = t.Date, Completed = t.Date, Source = p.FromPurse,
					Parameters = p.Parameters.Where(x => x.Name != "amount" && x.Name != "account").ToList(),
				};
				c.Store.TelepayPayments.Add((c.User.Wmid, payment));
				return new TalvoTorWebModelsTelepayPaymentRequestResult { ContextId = id.ToString(), OrderId = payment.Id };
			});
			Get("/telepay/payment/{id}", c => c.Store.TelepayPayments.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Payment.Id == c.Long("id")).Payment
				?? throw new Refusal(404, "No such payment"));
			Get("/telepay/payments/{from}/{to}", c => c.Store.TelepayPayments.Where(x => x.Wmid == c.User.Wmid)
				.Select(x => x.Payment).Where(x => x.Stamp >= c.Date("from") && x.Stamp <= c.Date("to")).OrderByDescending(x => x.Stamp).ToList());

			// Market: sections, search, goods and sellers
			Get("/market/sections/top", c => c.Store.Market.TopSections);
			Get("/market/categories", c => c.Store.Market.Sections);
			Get("/market/currencies", c => c.Store.Market.Currencies);
			Get("/market/search/{page}/{pageSize}", c =>
			{
				var found = c.Store.Market.Goods.Where(g => g.Name.Contains(c["query"] ?? "", StringComparison.OrdinalIgnoreCase)).ToList();
				return new TalvoTorWebModelsMarketSearchResultModel
				{
					Count = found.Count, Pages = 1, Rows = found.Skip((Math.Max(c.Int("page"), 1) - 1) * c.Int("pageSize")).Take(c.Int("pageSize")).Select(g => new TalvoTorWebModelsMarketSearchRowModel
					{
						Id = g.Id, Name = g.Name, Description = g.Description, Image = g.ImageUrl, SectionId = g.SectionId, SellerId = g.Seller?.Id ?? 0, SellerName = g.Seller?.Name, Prices = g.Prices,
					}).ToList(),
				};
			});
			Get("/market/section/{id}/{page}/{pageSize}", c =>
			{
				var rows = c.Store.Market.Goods.Where(g => g.SectionId == c.Int("id")).Select((g, i) => new TalvoTorWebModelsMarketSectionRowModel
				{
					RowNo = i + 1, Id = g.Id, Name = g.Name, ImageUrl = g.ImageUrl, SellerId = g.Seller?.Id ?? 0, SellerName = g.Seller?.Name,
					Currency = (g.Prices.FirstOrDefault(p => p.Currency == c["currency"]) ?? g.Prices.First()).Currency,
					Price = (g.Prices.FirstOrDefault(p => p.Currency == c["currency"]) ?? g.Prices.First()).Price,
				}).ToList();
				return new TalvoTorWebModelsMarketSectionContentModel { Count = rows.Count, Pages = 1, Rows = Page(rows.Skip((Math.Max(c.Int("page"), 1) - 1) * c.Int("pageSize")), c.Int("pageSize")) };
			});
			Get("/market/goods/{id}", c => c.Store.Good(c.Int("id")));
			Get("/market/sellers/{id}", c => c.Store.Market.Sellers.GetValueOrDefault(c.Int("id")) ?? throw new Refusal(404, "No such seller"));
			Post("/market/goods/{id}/calculate", c =>
			{
				var m = c.Body<TalvoTorWebModelsMarketCalculatePriceModel>();
				var price = c.Store.Good(c.Int("id")).Prices.FirstOrDefault(p => p.Currency == m.Currency) ?? throw new Refusal(400, "The good is not sold for " + m.Currency);
				var count = Math.Max(m.Count, 1);
				return new TalvoTorWebModelsMarketCalculatePriceResult { Price = price.Price, Count = count, Amount = price.Price * count, Currency = price.Currency };
			});

			// A purchase: started from a purse of a price's currency, confirmed, then paid to the seller's purse and delivered
			Post("/market/purchase/{id}", c =>
			{
				var good = c.Store.Good(c.Int("id"));
				var m = c.Body<TalvoTorWebModelsMarketPurchaseModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.FromPurse) ?? throw new Refusal(400, "The purse is not yours");
				var price = good.Prices.FirstOrDefault(p => p.Currency == purse.Currency) ?? throw new Refusal(400, "The good is not sold for " + purse.Currency);
				var seller = c.Store.Market.Sellers.GetValueOrDefault(good.Seller?.Id ?? 0) ?? throw new Refusal(404, "No such seller");
				var id = c.Store.Initiate(c.User, purse.PurseName, c.Store.ServicePurse(seller.Wmid, purse.Currency), price.Price, "Market: " + good.Name);
				c.Store.MarketOperations[id] = (c.User.Wmid, new TalvoTorWebModelsMarketPurchaseDetailsModel
				{
					GoodId = good.Id, GoodName = good.Name, ImageUrl = good.ImageUrl, SellerId = good.Seller.Id, SellerName = good.Seller.Name, Price = price.Price,
					FromPurse = purse.PurseName, Text = c.Store.Market.Contents.GetValueOrDefault(good.Id), State = 1, StateDescription = "Paid",
				});
				return new TalvoTorWebModelsMarketInitiateResult
				{
					OperationId = id, Name = good.Name, Email = m.Email, ConfirmationMethods = TalvoTorWebModelsMarketInitiateResult.ConfirmationMethodsEnum.NUMBER_128,
				};
			});
			Put("/market/{operationId}", c =>
			{
				if (!c.Store.MarketOperations.TryGetValue(c.Guid("operationId"), out var op) || op.Wmid != c.User.Wmid)
					throw new Refusal(404, "No such operation");
				var t = c.Store.Complete(c.User, c.Guid("operationId"));
				c.Store.MarketOperations.Remove(c.Guid("operationId"));
				op.Purchase.Id = (int)c.Store.NextId();
				op.Purchase.Created = t.Date;
				c.Store.Purchases.Add(op);
				return new TalvoTorWebModelsMarketMarketPurchaseResult { HistoryItemId = op.Purchase.Id, Id = t.Id };
			});
			Get("/market/history/{id}/{count}", c => Page(c.Store.Purchases.Where(x => x.Wmid == c.User.Wmid && (c.Int("id") == 0 || x.Purchase.Id < c.Int("id")))
				.Select(x => x.Purchase).OrderByDescending(x => x.Id).Select(p => new TalvoTorWebModelsMarketPurchaseHistoryItemModel
				{
					Id = p.Id, Created = p.Created, GoodId = p.GoodId, GoodName = p.GoodName, ImageUrl = p.ImageUrl, SellerId = p.SellerId, SellerName = p.SellerName, Price = p.Price, FromPurse = p.FromPurse,
				}), c.Int("count")));
			Get("/market/purchase/{id}", c => c.Store.Purchases.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Purchase.Id == c.Int("id")).Purchase
				?? throw new Refusal(404, "No such purchase"));

			// Coupons: campaigns running, a coupon reserved (each campaign's limit per user kept), the user's coupons
			Get("/megaseller/categories", c => c.Store.Megaseller.Categories);
			Get("/megaseller/campaigns", c => c.Store.Megaseller.Campaigns);
			Get("/megaseller/campaign/{id}", c => Campaign(c, c.Int("id")));
			Get("/megaseller/coupons", c => c.Store.Coupons.Where(x => x.Wmid == c.User.Wmid).Select(x => x.Coupon).ToList());
			Get("/megaseller/coupon/{id}", c => c.Store.Coupons.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Coupon.Id == c.Int("id")).Coupon
				?? throw new Refusal(404, "No such coupon"));
			Post("/megaseller/reserve/{id}", c =>
			{
				var campaign = Campaign(c, c.Int("id"));
				if (campaign.DateEnd < DateTime.UtcNow)
					throw new Refusal(400, "The campaign is over");
				if (c.Store.Coupons.Count(x => x.Wmid == c.User.Wmid && x.Coupon.CampaignId == campaign.Id) >= (campaign.CouponLimitPerUser ?? int.MaxValue))
					throw new Refusal(400, "You have all the coupons of this campaign you may have");
				var id = (int)c.Store.NextId();
				var coupon = new TalvoTorWebModelsMegasellerCouponModel
				{
					Id = id, CampaignId = campaign.Id, Campaign = campaign, CreatedAt = DateTime.UtcNow, ReservedAt = DateTime.UtcNow, Type = campaign.CouponType,
					Promocode = $"{campaign.CouponNumber}-{id}", Price = campaign.Price, PriceCurrency = campaign.PriceCurrency,
					ExpirationDate = DateTime.UtcNow.AddDays(campaign.CouponValidityDays ?? 30),
				};
				c.Store.Coupons.Add((c.User.Wmid, coupon));
				return new TalvoTorWebModelsMegasellerReserveResult
				{
					Coupon = coupon, Reserve = new TalvoTorWebModelsMegasellerReserveModel { Id = id, CampaignId = campaign.Id, Price = campaign.Price },
				};
			});
		}

		static void Debt()
		{
			// Loans: those lent (type Loan) or borrowed (type Credit), else both; the other side is the correspondent
			Handler credits = c => c.Store.Debt.Loans
				.Where(l => c.Int("type") == 5 ? l.Lender == c.User.Wmid : c.Int("type") == 4 ? l.Borrower == c.User.Wmid : l.Lender == c.User.Wmid || l.Borrower == c.User.Wmid)
				.Where(l => c["wmid"] == null || l.Lender == c["wmid"] || l.Borrower == c["wmid"])
				.Where(l => c["onlyActive"] != "true" || l.Credit.AmountRestToReturn > 0)
				.Select(l =>
				{
					var corr = c.Store.FindUser(l.Lender == c.User.Wmid ? l.Borrower : l.Lender);
					var v = Newtonsoft.Json.JsonConvert.DeserializeObject<TalvoTorWebModelsWmDebtCredit>(Newtonsoft.Json.JsonConvert.SerializeObject(l.Credit));
					v.CorrWmid = corr?.Wmid;
					v.CorrNick = corr?.Nick;
					return v;
				}).ToList();
			Get("/wmDebtCredits/credits/{type}", credits);
			Get("/wmDebtCredits/credits/{wmid}/{type}", credits);
			Get("/wmDebtCredits/credit/{id}", c => ((List<TalvoTorWebModelsWmDebtCredit>)credits(c)).FirstOrDefault(x => x.Id == c.Int("id")) ?? throw new Refusal(404, "No such loan"));
			Get("/wmDebtCredits/creditPayments/{id}", c => new List<TalvoTorWebModelsWmDebtCreditPayment>());
			// Credit lines: those the user opened to others (type Outgoing, Lend, Invest, OweMe) or others to the user (the other types); the other side is the correspondent
			Get("/wmDebtCreditLines/creditLines/{type}/{state}", c => c.Store.Debt.CreditLines
				.Where(l => LendSide(c) ? l.Lender == c.User.Wmid : l.Borrower == c.User.Wmid)
				.Where(l => c.Int("state") < 0 || l.Line.State == c.Int("state"))
				.Select(l => CreditLine(c, l)).ToList());
			Get("/wmDebtCreditLines/creditLine/{wmid}/{type}", c => c.Store.Debt.CreditLines
				.Where(l => LendSide(c) ? l.Lender == c.User.Wmid && l.Borrower == c["wmid"] : l.Lender == c["wmid"] && l.Borrower == c.User.Wmid)
				.Select(l => CreditLine(c, l)).FirstOrDefault() ?? new TalvoTorWebModelsWmDebtCreditLine { IsOpened = false, CorrWmid = c["wmid"] });

			// Requests for a loan: the user's own (type TenderCreate) or the others' open ones, a request by its id
			Get("/wmDebtTender/tenders/{type}", c => new TalvoTorWebModelsWmDebtGetTendersModel
			{
				Items = c.Store.Debt.Tenders.Where(t => t.Active && (c.Int("type") == 13) == (t.Wmid == c.User.Wmid)).ToList(),
				Requirements = new List<TalvoTorWebModelsWmDebtDebtRequirement>(),
			});
			// Getting a loan automatically: the lenders ask for a formal passport at least; those who have one get the open offers
			Get("/wmDebtAutomate/automateTenders", c => new TalvoTorWebModelsWmDebtGetTendersModel
			{
				Requirements = (int)c.User.Passport.Passport >= 110 ? new List<TalvoTorWebModelsWmDebtDebtRequirement>()
					: new List<TalvoTorWebModelsWmDebtDebtRequirement> { new TalvoTorWebModelsWmDebtDebtRequirement { Code = 1, Text = "A formal passport is required", ResolutionInnerUrl = "quaritro://formalpassport" } },
				Items = (int)c.User.Passport.Passport >= 110 ? c.Store.Debt.Tenders.Where(t => t.Active && t.Wmid != c.User.Wmid).ToList() : new List<TalvoTorWebModelsWmDebtDebtTender>(),
			});
			Get("/wmDebtTender/tender/{id}", c => c.Store.Debt.Tenders.FirstOrDefault(t => t.Id == c.Int("id")) ?? throw new Refusal(404, "No such request"));

			// Escrow: the user's deals, either side
			Get("/wmEscrow/contracts", c => new List<TalvoTorWebModelsEscrowContract>());
			Get("/wmEscrow/currencies", c => new List<TalvoTorWebModelsEscrowCurrency>());
			Get("/wmEscrow/deals", c => c.Store.Debt.Deals.Where(d => d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid).Select(d => EscrowDeal(c, d)).ToList());
			Get("/wmEscrow/deal/{id}", c => c.Store.Debt.Deals.Where(d => (d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid) && d.Deal.Id == c.Int("id"))
				.Select(d => EscrowDeal(c, d)).FirstOrDefault() ?? throw new Refusal(404, "No such deal"));
		}

		static void Exchanger()
		{
			// The exchanger: its directions, the user's offers (of the states the mask names) with the counter offers made to each, the user's own counter offers
			Get("/telsaNex/tools", c => c.Store.TelsaNex.Tools);
			Handler mine = c => new TalvoTorWebModelsTelsaNexMyQueriesModel
			{
				Queries = c.Store.TelsaNex.Queries.Where(q => q.Wmid == c.User.Wmid && (c["state"] == null || (c.Int("state") & (1 << (int)q.Query.State)) != 0)).Select(q => q.Query).ToList(),
			};
			Get("/telsaNex/myQueries", mine);
			Get("/telsaNex/myQueries/{purseType}", mine);
			Get("/telsaNex/counterQueries/{id}", c => new TalvoTorWebModelsTelsaNexCounterQueriesModel
			{
				Queries = (c.Store.TelsaNex.Queries.FirstOrDefault(q => q.Wmid == c.User.Wmid && q.Query.Id == c.Int("id")) ?? throw new Refusal(404, "No such offer")).Counters,
			});
			Get("/telsaNex/myCounterQueries", c => new TalvoTorWebModelsTelsaNexMyCounterQueriesModel
			{
				Queries = c.Store.TelsaNex.CounterQueries.Where(q => q.Wmid == c.User.Wmid).Select(q => q.Query).ToList(),
			});
		}

		static void Indx()
		{
			// Trading: the instruments, each one's order book, the trader's own orders; an order is placed only within what the account holds
			Get("/indx/registrationState", c => new TalvoTorWebModelsIndxRegistrationStateModel { IsRegistered = c.Store.Indx.Traders.ContainsKey(c.User.Wmid) });
			Get("/indx/tools", c => c.Store.Indx.Tools);
			Get("/indx/offers/{id}", c => c.Store.Indx.Offers.Where(o => o.Offer.ToolId == c.Int("id"))
				.Select(o => new TalvoTorWebModelsIndxOfferModel { IsBuy = o.Offer.IsBuy, Notes = o.Offer.Notes, Price = o.Offer.Price }).ToList());
			Get("/indx/myOffers", c => c.Store.Indx.Offers.Where(o => o.Wmid == c.User.Wmid).Select(o => o.Offer).ToList());
			Post("/indx/createOffer/{id}", c =>
			{
				var account = Trader(c);
				var tool = c.Store.Indx.Tools.FirstOrDefault(t => t.Id == c.Int("id")) ?? throw new Refusal(404, "No such instrument");
				var m = c.Body<TalvoTorWebModelsIndxCreateOfferModel>();
				if (m.Count <= 0 || m.Price <= 0)
					throw new Refusal(400, "Wrong number of notes or price");
				if (m.IsBuy ? m.Count * m.Price > account.Wmz : m.Count > (account.Portfolio?.FirstOrDefault(p => p.Id == tool.Id)?.Notes ?? 0))
					throw new Refusal(400, m.IsBuy ? "Not enough WMZ on the trading account" : "Not enough notes to sell");
				var offer = new TalvoTorWebModelsIndxMyOfferModel
				{
					OfferId = (int)c.Store.NextId(), ToolId = tool.Id, ToolName = tool.Name, IsBuy = m.IsBuy, Notes = m.Count, Price = m.Price, Stamp = DateTime.UtcNow,
				};
				c.Store.Indx.Offers.Add(new Store.IndxOffer { Wmid = c.User.Wmid, Offer = offer });
				return new TalvoTorWebModelsCreateResult { Id = offer.OfferId };
			});
			Delete("/indx/{id}", c =>
			{
				var offer = c.Store.Indx.Offers.FirstOrDefault(o => o.Wmid == c.User.Wmid && o.Offer.OfferId == c.Int("id")) ?? throw new Refusal(404, "No such offer");
				c.Store.Indx.Offers.Remove(offer);
				return null;
			});
		}

		/// <summary>The trading account of the user signed in, or its balance as a user not registered.</summary>
		static TalvoTorWebModelsIndxBalanceModel IndxBalance(Call c) =>
			c.Store.Indx.Traders.GetValueOrDefault(c.User.Wmid) ?? new TalvoTorWebModelsIndxBalanceModel { IsRegistered = false };

		static TalvoTorWebModelsIndxBalanceModel Trader(Call c) =>
			c.Store.Indx.Traders.GetValueOrDefault(c.User.Wmid) ?? throw new Refusal(403, "Not registered for trading");

		/// <summary>Whether the credit operation type of the call names the lender's side (Outgoing, Lend, Invest, OweMe).</summary>
		static bool LendSide(Call c) => new[] { 1, 3, 6, 8 }.Contains(c.Int("type"));

		static TalvoTorWebModelsWmDebtCreditLine CreditLine(Call c, Store.CreditLine l)
		{
			var corr = c.Store.FindUser(l.Lender == c.User.Wmid ? l.Borrower : l.Lender);
			l.Line.Type = l.Lender == c.User.Wmid ? TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_1 : TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0;
			l.Line.CorrWmid = corr?.Wmid;
			l.Line.CorrNick = corr?.Nick;
			return l.Line;
		}

		static TalvoTorWebModelsEscrowDeal EscrowDeal(Call c, Store.EscrowDeal d)
		{
			var corr = c.Store.FindUser(d.Buyer == c.User.Wmid ? d.Seller : d.Buyer);
			d.Deal.IsBuyer = d.Buyer == c.User.Wmid;
			d.Deal.CorrWmid = corr?.Wmid;
			d.Deal.CorrNick = corr?.Nick;
			return d.Deal;
		}

		static TalvoTorWebModelsMegasellerCampaignModel Campaign(Call c, int id) =>
			c.Store.Megaseller.Campaigns.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such campaign");

		static Store.TelepayContext TelepayContext(Call c, Guid id) =>
			c.Store.TelepayContexts.TryGetValue(id, out var ctx) && ctx.Wmid == c.User.Wmid ? ctx : throw new Refusal(404, "No such payment");

		static (Guid Id, Store.TelepayContext Context) TelepayOperation(Call c, Guid operationId) =>
			c.Store.TelepayContexts.Where(x => x.Value.Wmid == c.User.Wmid && x.Value.OperationId == operationId)
				.Select(x => (x.Key, x.Value)).FirstOrDefault() is var found && found.Item2 != null ? found : throw new Refusal(404, "No such operation");
	}
}
