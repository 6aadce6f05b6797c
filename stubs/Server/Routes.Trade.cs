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
			// Cashback: the campaigns running
			Get("/wmBonus/campaigns", c => c.Store.WmBonus.Campaigns.Where(x => x.DateEnd > DateTime.UtcNow).ToList());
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
					Promocode = $"{campaign.CouponNumber}-{id}", Encoded = $"{campaign.CouponNumber}-{id}", Price = campaign.Price, PriceCurrency = campaign.PriceCurrency,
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
			// Loans: those lent (type Loan, or Lend on a credit line) or borrowed (type Credit, or Borrow), else both; the other side is the correspondent
			Handler credits = c => c.Store.Debt.Loans
				.Where(l => c.Int("type") is 5 or 3 ? l.Lender == c.User.Wmid : c.Int("type") is 4 or 2 ? l.Borrower == c.User.Wmid : l.Lender == c.User.Wmid || l.Borrower == c.User.Wmid)
				.Where(l => c["wmid"] == null || l.Lender == c["wmid"] || l.Borrower == c["wmid"])
				.Where(l => c["onlyActive"] != "true" || l.Credit.AmountRestToReturn > 0)
				.Select(l =>
				{
					var corr = c.Store.FindUser(l.Lender == c.User.Wmid ? l.Borrower : l.Lender);
					var v = Newtonsoft.Json.JsonConvert.DeserializeObject<TalvoTorWebModelsWmDebtCredit>(Newtonsoft.Json.JsonConvert.SerializeObject(l.Credit));
					v.CorrWmid = corr?.Wmid;
					v.CorrNick = corr?.Nick;
					// The next payment: the first of the schedule not yet covered by what was returned
					var due = 0m;
					var next = Schedule(c, l).FirstOrDefault(p => (due += p.Amount) > v.AmountToReturn - v.AmountRestToReturn);
					v.NextPaymentAmount = next == null ? 0 : due - (v.AmountToReturn - v.AmountRestToReturn);
					v.NextPaymentDate = next?.Date ?? default;
					return v;
				}).ToList();
			Get("/wmDebtCredits/credits/{type}", credits);
			Get("/wmDebtCredits/credits/{wmid}/{type}", credits);
			Get("/wmDebtCredits/credit/{id}", c => ((List<TalvoTorWebModelsWmDebtCredit>)credits(c)).FirstOrDefault(x => x.Id == c.Int("id")) ?? throw new Refusal(404, "No such loan"));
			Get("/wmDebtCredits/creditPayments/{id}", c => Schedule(c, c.Store.Debt.Loans.FirstOrDefault(l => l.Credit.Id == c.Int("id") && (l.Lender == c.User.Wmid || l.Borrower == c.User.Wmid))
				?? throw new Refusal(404, "No such loan")));
			// Credit lines: those the user opened to others (type Outgoing, Lend, Invest, OweMe) or others to the user (the other types), closed (state 0) or not
			// (1: open or waiting), else all; the other side is the correspondent
			Get("/wmDebtCreditLines/creditLines/{type}/{state}", c => c.Store.Debt.CreditLines
				.Where(l => LendSide(c) ? l.Lender == c.User.Wmid : l.Borrower == c.User.Wmid)
				.Where(l => c.Int("state") < 0 || (c.Int("state") == 0) == (l.Line.State == 0))
				.Select(l => CreditLine(c, l)).ToList());
			Get("/wmDebtCreditLines/creditLine/{wmid}/{type}", c => c.Store.Debt.CreditLines
				.Where(l => LendSide(c) ? l.Lender == c.User.Wmid && l.Borrower == c["wmid"] : l.Lender == c["wmid"] && l.Borrower == c.User.Wmid)
				.Select(l => CreditLine(c, l)).FirstOrDefault() ?? new TalvoTorWebModelsWmDebtCreditLine { IsOpened = false, CorrWmid = c["wmid"] });

			// Requests for a loan (not lenders' offers): the user's own (type TenderCreate) or the others' open to the user, a request by its id
			Get("/wmDebtTender/tenders/{type}", c => new TalvoTorWebModelsWmDebtGetTendersModel
			{
				Items = c.Store.Debt.Tenders.Where(t => (c.Int("type") == 13 ? t.Active && t.Type == TalvoTorWebModelsWmDebtDebtTender.TypeEnum.NUMBER_0 && t.Wmid == c.User.Wmid : OpenTo(c, t))
					&& !c.Store.Debt.Rejected.Contains((t.Id, c.User.Wmid))).ToList(),
				Requirements = new List<TalvoTorWebModelsWmDebtDebtRequirement>(),
			});
			// Getting a loan automatically: the lenders ask for a formal passport at least; those who have one get the lenders' open offers (type 1), not the requests for a loan
			Get("/wmDebtAutomate/automateTenders", c => new TalvoTorWebModelsWmDebtGetTendersModel
			{
				Requirements = (int)c.User.Passport.Passport >= 110 ? new List<TalvoTorWebModelsWmDebtDebtRequirement>()
					: new List<TalvoTorWebModelsWmDebtDebtRequirement> { new TalvoTorWebModelsWmDebtDebtRequirement { Code = 1, Text = "A formal passport is required", ResolutionInnerUrl = "quaritro://formalpassport" } },
				Items = (int)c.User.Passport.Passport >= 110 ? c.Store.Debt.Tenders.Where(t => t.Active && t.Wmid != c.User.Wmid && t.Type == TalvoTorWebModelsWmDebtDebtTender.TypeEnum.NUMBER_1).ToList() : new List<TalvoTorWebModelsWmDebtDebtTender>(),
			});
			Get("/wmDebtTender/tender/{id}", c => c.Store.Debt.Tenders.FirstOrDefault(t => t.Id == c.Int("id")) ?? throw new Refusal(404, "No such request"));

			// Escrow: the user's contracts and deals, either side, in the service's currencies; the side a deal waits for accepts it, either side cancels it while it waits
			Get("/wmEscrow/currencies", c => c.Store.Debt.EscrowCurrencies);
			Get("/wmEscrow/contracts", c => c.Store.Debt.Contracts.Where(d => d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid).Select(d => EscrowContract(c, d)).ToList());
			Get("/wmEscrow/contract/{id}", c => EscrowContract(c, Contract(c)));
			Post("/wmEscrow/cancelContract/{id}", c =>
			{
				var d = Contract(c);
				if (!EscrowContract(c, d).CanCancel)
					throw new Refusal(400, "The contract cannot be cancelled");
				d.Contract.State = TalvoTorWebModelsEscrowContract.StateEnum.NUMBER_2;
				d.Contract.StatusString = "Cancelled";
				d.Contract.Modified = DateTime.UtcNow;
				return null;
			});
			Post("/wmEscrow/confirmDeal/{id}", c =>
			{
				var d = Deal(c);
				if (!EscrowDeal(c, d).CanAccept)
					throw new Refusal(400, "The deal does not wait for you");
				d.WaitingFor = null;
				d.Deal.StatusString = d.Deal.IsBuyer ? "Accepted by the buyer" : "Accepted by the seller";
				d.Deal.Modified = DateTime.UtcNow;
				return null;
			});
			Post("/wmEscrow/cancelDeal/{id}", c =>
			{
				var d = Deal(c);
				if (!EscrowDeal(c, d).CanCancel)
					throw new Refusal(400, "The deal cannot be cancelled");
				d.WaitingFor = null;
				d.Deal.State = TalvoTorWebModelsEscrowDeal.StateEnum.NUMBER_3;
				d.Deal.StatusString = "Cancelled";
				d.Deal.Modified = DateTime.UtcNow;
				return null;
			});
			Get("/wmEscrow/deals", c => c.Store.Debt.Deals.Where(d => d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid).Select(d => EscrowDeal(c, d)).ToList());
			Get("/wmEscrow/deal/{id}", c => EscrowDeal(c, Deal(c)));
		}

		static void Exchanger()
		{
			// The exchanger: its directions; the open offers of a direction, best first for the one who takes them
			Get("/telsaNex/tools", c => c.Store.TelsaNex.Tools);
			Get("/telsaNex/queries/{type}", c =>
			{
				var tool = ExchangeTool(c, c.Int("type"));
				var open = Book(c, tool.Id).ToList();
				var bank = (decimal)(tool.RateType == 1 ? c.Store.Rate(tool.OutPurseType, tool.InPurseType) : c.Store.Rate(tool.InPurseType, tool.OutPurseType));
				return new TalvoTorWebModelsTelsaNexQueriesModel
				{
					BankRate = Math.Round(bank, 4), TotalAmountIn = open.Sum(q => q.Query.AmountIn), TotalAmountOut = open.Sum(q => q.Query.AmountOut),
					Queries = open.Select(q => new TalvoTorWebModelsTelsaNexQueryModel
					{
						Id = q.Query.Id, Src = q.Query.Src, AmountIn = q.Query.AmountIn, AmountOut = q.Query.AmountOut, InOutRate = q.Query.InOutRate, OutInRate = q.Query.OutInRate,
						Updated = q.Query.Updated, Stamp = Stamp(q.Query.Updated), IsOwner = q.Wmid == c.User.Wmid,
						ProcentBankRate = $"{((tool.RateType == 1 ? q.Query.InOutRate : q.Query.OutInRate) / bank - 1) * 100:+0.0;-0.0;0}%",
					}).ToList(),
				};
			});
			// The user's offers (of the state named: unpaid, active, completed, all...) with the counter offers made to each, the user's own counter offers
			Handler mine = c => new TalvoTorWebModelsTelsaNexMyQueriesModel
			{
				Queries = c.Store.TelsaNex.Queries.Where(q => q.Wmid == c.User.Wmid && (c["state"] == null || c.Int("state") == 3 || c.Int("state") == (int)q.Query.State)
					&& (c["purseType"] == null || ExchangeTool(c, q.Query.Type).InPurseTypeD == c.Int("purseType"))).Select(q => ExchangeView(c, q)).ToList(),
			};
			Get("/telsaNex/myQueries", mine);
			Get("/telsaNex/myQueries/{purseType}", mine);
			Get("/telsaNex/counterQueries/{id}", c => new TalvoTorWebModelsTelsaNexCounterQueriesModel { Queries = MyExchangeQuery(c, c.Int("id")).Counters });
			Get("/telsaNex/myCounterQueries", c => new TalvoTorWebModelsTelsaNexMyCounterQueriesModel
			{
				Queries = c.Store.TelsaNex.CounterQueries.Where(q => q.Wmid == c.User.Wmid).Select(q => q.Query).ToList(),
			});

			// The purses the exchanger may take payments from: each trusted once with a code sent to the user's phone
			Get("/telsaNex/trustedPurses/{src}", c => c.Store.TelsaNex.TrustedPurses.GetValueOrDefault(c.User.Wmid, new List<string>())
				.Select(p => new TalvoTorWebModelsTelsaNexTrustedPurseModel { Name = p }).ToList());
			Post("/telsaNex/initiatePurseTrust/{src}", c =>
			{
				var purse = OwnPurse(c, c.Body<TalvoTorWebModelsTelsaNexInitiatePurseTrustModel>().Purse).PurseName;
				var op = new Store.DebtOperation { Id = Guid.NewGuid(), Wmid = c.User.Wmid, Code = Random.Shared.Next(10000, 100000).ToString() };
				op.Done = done => { var list = done.Store.TelsaNex.TrustedPurses.TryGetValue(done.User.Wmid, out var l) ? l : done.Store.TelsaNex.TrustedPurses[done.User.Wmid] = new List<string>(); if (!list.Contains(purse)) list.Add(purse); };
				c.Store.DebtOperations.Add(op);
				Console.WriteLine($"SMS to {c.User.Wmid}: the code is {op.Code}");
				return new TalvoTorWebModelsTelsaNexInitiatePurseTrustResult
				{
					OperationId = op.Id, AnswerLength = 5, AlreadyTrusted = Trusted(c, purse), IntroHtml = $"<p>The exchanger will take the payments of your offers from {purse}.</p>",
				};
			});
			Put("/telsaNex/completePurseTrust/{operationId}", c =>
			{
				var op = c.Store.DebtOperations.FirstOrDefault(o => o.Id == c.Guid("operationId") && o.Wmid == c.User.Wmid) ?? throw new Refusal(404, "No such operation");
				if (c.Body<TalvoTorWebModelsTelsaNexConfirmPurseTrustModel>()?.Answer != op.Code)
					throw new Refusal(400, "Wrong code");
				op.Done(c);
				c.Store.DebtOperations.Remove(op);
				return null;
			});

			// An offer (or taking one offer, or a quick exchange at the book's rates) is started as a payment to the exchanger's purse,
			// read back, then paid: the offer is placed and exchanged against the offers of the other direction it meets
			Handler initiate = c =>
			{
				var m = c.Body<TalvoTorWebModelsTelsaNexInitiateModel>();
				return StartExchange(c, new Store.ExchangeOperation { Wmid = c.User.Wmid, FromPurse = m.FromPurse, ToPurse = m.ToPurse, FromAmount = m.FromAmount, ToAmount = m.ToAmount, QueryId = m.QueryId });
			};
			Post("/telsaNex/initiate", initiate);
			Post("/telsaNex/initiateQuick", c =>
			{
				var m = c.Body<TalvoTorWebModelsTelsaNexInitiateQuickModel>();
				return StartExchange(c, new Store.ExchangeOperation { Wmid = c.User.Wmid, FromPurse = m.FromPurse, ToPurse = m.ToPurse, FromAmount = m.FromAmount, Quick = true });
			});
			Get("/telsaNex/details/{operationId}", c =>
			{
				var x = ExchangeOperation(c);
				return new TalvoTorWebModelsTelsaNexDetailsModel { FromPurse = x.FromPurse, ToPurse = x.ToPurse, Amount = x.FromAmount, AmountToReceive = x.ToAmount, IsQuick = x.Quick };
			});
			Put("/telsaNex/complete/{operationId}", c =>
			{
				var x = ExchangeOperation(c);
				c.Store.Complete(c.User, c.Guid("operationId"));
				c.Store.TelsaNex.Operations.Remove(c.Guid("operationId"));
				var n = NewExchangeQuery(c, x.Tool, x.FromPurse, x.ToPurse, x.FromAmount, x.ToAmount);
				if (x.Quick || x.QueryId != 0)
					foreach (var o in Book(c, ExchangeTool(c, x.Tool).Fid).Where(o => x.Quick || o.Query.Id == x.QueryId).ToList())
						Fill(c, n, o);
				else
					Match(c, n);
				return new TalvoTorWebModelsCreateResult(n.Query.Id);
			});

			// The user's active offer: deleted (what is left goes back to its purse), its rate changed, split in two, or exchanged against the best counter offer
			Delete("/telsaNex/{id}", c =>
			{
				var q = MyExchangeQuery(c, c.Int("id"), true);
				PayFromExchanger(c, q.Query.InPurse, q.Query.AmountIn, $"Exchanger: offer {q.Query.Id} deleted");
				q.Query.AmountIn = q.Query.AmountOut = 0;
				q.Query.State = (TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum)5;
				q.Query.Updated = DateTime.UtcNow;
				return null;
			});
			Put("/telsaNex/changeRate/{id}", c =>
			{
				var q = MyExchangeQuery(c, c.Int("id"), true);
				var m = c.Body<TalvoTorWebModelsTelsaNexChangeRateModel>();
				if (m.NewBuyAmount <= 0)
					throw new Refusal(400, "Wrong rate");
				q.Query.AmountOut = m.NewBuyAmount;
				q.Query.Updated = DateTime.UtcNow;
				SetRates(q.Query);
				Match(c, q);
				return null;
			});
			Post("/telsaNex/split/{id}", c =>
			{
				var q = MyExchangeQuery(c, c.Int("id"), true);
				var m = c.Body<TalvoTorWebModelsTelsaNexSplitModel>();
				var tool = ExchangeTool(c, m.ExchangeType);
				if (tool.InPurseTypeD != ExchangeTool(c, q.Query.Type).InPurseTypeD || m.FromAmount <= 0 || m.FromAmount > q.Query.AmountIn || m.ToAmount <= 0)
					throw new Refusal(400, "Wrong amounts");
				Take(q, m.FromAmount, 0, false);
				Match(c, NewExchangeQuery(c, tool.Id, q.Query.InPurse, OwnPurse(c, m.ToPurse).PurseName, m.FromAmount, m.ToAmount));
				return null;
			});
			Post("/telsaNex/buyCounterQuery/{id}/{counterid}", c =>
			{
				var q = MyExchangeQuery(c, c.Int("id"), true);
				var o = Book(c, ExchangeTool(c, q.Query.Type).Fid).FirstOrDefault(x => x.Query.Id == c.Int("counterid")) ?? throw new Refusal(404, "No such offer");
				if (Stamp(o.Query.Updated) != c.Body<TalvoTorWebModelsTelsaNexBuyCounterQueryModel>().DestStamp)
					throw new Refusal(409, "The offer has changed");
				Fill(c, q, o);
				return null;
			});
		}

		/// <summary>Checks an exchange and starts its payment to the exchanger's purse of that type; kept until completed.</summary>
		static TalvoTorWebModelsInitiateTransactionResult StartExchange(Call c, Store.ExchangeOperation x)
		{
			var from = OwnPurse(c, x.FromPurse);
			var tool = c.Store.TelsaNex.Tools.FirstOrDefault(t => t.InPurseTypeD == (int)from.Type && t.OutPurseTypeD == (int)OwnPurse(c, x.ToPurse).Type)
				?? throw new Refusal(400, "The exchanger has no such direction");
			if (((TalvoTor.Api.Core.TelsaNex.ExchangerSupportedFeatures)tool.SupportedFeatures).HasFlag(TalvoTor.Api.Core.TelsaNex.ExchangerSupportedFeatures.TrustedPurses) && !Trusted(c, from.PurseName))
				throw new Refusal(400, "The exchanger is not trusted to take payments from " + from.PurseName);
			if (x.FromAmount < tool.MinAmountIn || tool.MaxAmountIn > 0 && x.FromAmount > tool.MaxAmountIn)
				throw new Refusal(400, "The amount is out of the direction's limits");
			var book = Book(c, tool.Fid).ToList();
			if (x.Quick)
			{
				// What the book gives for the amount, best offers first; more than the book holds is refused
				var left = x.FromAmount;
				foreach (var o in book.TakeWhile(_ => left > 0))
				{
					var give = Math.Min(left, o.Query.AmountOut);
					x.ToAmount += Math.Floor(give * o.Query.AmountIn / o.Query.AmountOut * 100) / 100;
					left -= give;
				}
				if (left > 0)
					throw new Refusal(400, "The offers of this direction hold less than that");
			}
			else
			{
				var rate = tool.RateType == 1 ? x.FromAmount / Math.Max(x.ToAmount, 0.01m) : x.ToAmount / x.FromAmount;
				var taken = book.FirstOrDefault(o => o.Query.Id == x.QueryId);
				if (x.QueryId != 0 && (taken == null || x.FromAmount > taken.Query.AmountOut))
					throw new Refusal(404, "The offer is taken");
				if (x.ToAmount <= 0 || x.QueryId == 0 && (tool.MinPossibleRate > 0 && rate < tool.MinPossibleRate || tool.MaxPossibleRate > 0 && rate > tool.MaxPossibleRate))
					throw new Refusal(400, "The rate is out of the direction's limits");
			}
			x.Tool = tool.Id;
			var id = c.Store.Initiate(c.User, from.PurseName, ExchangerPurse(c, (int)from.Type), x.FromAmount, "Exchanger: " + tool.InPurseType + " to " + tool.OutPurseType);
			c.Store.TelsaNex.Operations[id] = x;
			return Started(id);
		}

		static Store.ExchangeOperation ExchangeOperation(Call c) =>
			c.Store.TelsaNex.Operations.TryGetValue(c.Guid("operationId"), out var x) && x.Wmid == c.User.Wmid ? x : throw new Refusal(404, "No such operation");

		static TalvoTorWebModelsTelsaNexExchangeTypeModel ExchangeTool(Call c, int id) =>
			c.Store.TelsaNex.Tools.FirstOrDefault(t => t.Id == id) ?? throw new Refusal(404, "No such direction");

		static bool Trusted(Call c, string purse) => c.Store.TelsaNex.TrustedPurses.GetValueOrDefault(c.User.Wmid)?.Contains(purse) == true;

		static string ExchangerPurse(Call c, int type) =>
			c.Store.FindUser(c.Store.TelsaNex.Wmid).Purses.FirstOrDefault(p => (int)p.Type == type)?.PurseName ?? throw new Refusal(400, "The exchanger takes no such purse");

		/// <summary>The active offers of a direction, best first for the one who takes them (the most of its In for its Out).</summary>
		static IEnumerable<Store.MyQuery> Book(Call c, int tool) => c.Store.TelsaNex.Queries
			.Where(q => q.Query.Type == tool && (int)q.Query.State == 1 && q.Query.AmountOut > 0).OrderByDescending(q => q.Query.AmountIn / q.Query.AmountOut).ThenBy(q => q.Query.Id);

		static Store.MyQuery MyExchangeQuery(Call c, int id, bool active = false)
		{
			var q = c.Store.TelsaNex.Queries.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Query.Id == id) ?? throw new Refusal(404, "No such offer");
			return !active || (int)q.Query.State == 1 ? q : throw new Refusal(400, "The offer is not active");
		}

		static Store.MyQuery NewExchangeQuery(Call c, int tool, string inPurse, string outPurse, decimal amountIn, decimal amountOut)
		{
			var now = DateTime.UtcNow;
			var q = new Store.MyQuery
			{
				Wmid = c.User.Wmid, Query = new TalvoTorWebModelsTelsaNexMyQueryModel
				{
					Id = NextQueryId(c), Type = tool, State = TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum.NUMBER_1, SupportedFeatures = ExchangeTool(c, tool).SupportedFeatures,
					InitialAmountIn = amountIn, AmountIn = amountIn, AmountOut = amountOut, InPurse = inPurse, OutPurse = outPurse, Created = now, Updated = now,
				},
			};
			SetRates(q.Query);
			c.Store.TelsaNex.Queries.Add(q);
			return q;
		}

		/// <summary>Exchanges offer n against o, whose direction is the other way, while n asks no more than o gives.</summary>
		static void Match(Call c, Store.MyQuery n)
		{
			foreach (var o in Book(c, ExchangeTool(c, n.Query.Type).Fid).Where(o => o.Wmid != n.Wmid).ToList())
				if ((int)n.Query.State == 1 && o.Query.AmountIn * n.Query.AmountIn >= n.Query.AmountOut * o.Query.AmountOut)
					Fill(c, n, o);
		}

		/// <summary>
		/// Exchanges what n gives against o at o's rate, up to what either holds: the exchanger's
		/// purses pay each side; both record the exchange among their counter offers.
		/// </summary>
		static void Fill(Call c, Store.MyQuery n, Store.MyQuery o)
		{
			var give = Math.Min(n.Query.AmountIn, o.Query.AmountOut);
			var get = Math.Floor(give * o.Query.AmountIn / o.Query.AmountOut * 100) / 100;
			if (give <= 0 || get <= 0)
				return;
			PayFromExchanger(c, n.Query.OutPurse, get, $"Exchanger: offer {n.Query.Id} with offer {o.Query.Id}");
			PayFromExchanger(c, o.Query.OutPurse, give, $"Exchanger: offer {o.Query.Id} with offer {n.Query.Id}");
			foreach (var (q, other, gave, got) in new[] { (n, o, give, get), (o, n, get, give) })
			{
				q.Counters.Add(new TalvoTorWebModelsTelsaNexCounterQueryModel
				{
					Id = other.Query.Id, Type = q.Query.Type, State = TalvoTorWebModelsTelsaNexCounterQueryModel.StateEnum.NUMBER_1, AmountIn = gave, AmountOut = got,
					InOutRate = Math.Round(gave / got, 4), OutInRate = Math.Round(got / gave, 4), Created = DateTime.UtcNow, Updated = DateTime.UtcNow,
				});
				Take(q, gave, got, true);
			}
			c.Store.TelsaNex.CounterQueries.Add(new Store.CounterQuery
			{
				Wmid = n.Wmid, Query = new TalvoTorWebModelsTelsaNexMyCounterQueryModel
				{
					Id = NextQueryId(c), CounterQueryId = o.Query.Id, NewQueryId = n.Query.Id, Type = n.Query.Type, State = TalvoTorWebModelsTelsaNexMyCounterQueryModel.StateEnum.NUMBER_1,
					AmountIn = give, AmountOut = get, InOutRate = Math.Round(give / get, 4), OutInRate = Math.Round(get / give, 4), OutPurse = n.Query.OutPurse,
					SupportedFeatures = n.Query.SupportedFeatures, Created = DateTime.UtcNow, Updated = DateTime.UtcNow,
				},
			});
		}

		/// <summary>An offer gives part of what it holds (exchanged, or moved out): what it asks shrinks at its rate; an offer emptied is completed, a rest too small to exchange paid back.</summary>
		static void Take(Store.MyQuery q, decimal gave, decimal got, bool exchanged)
		{
			var x = q.Query;
			var rate = x.AmountOut / x.AmountIn;
			x.AmountIn -= gave;
			x.AmountOut = Math.Round(x.AmountIn * rate, 2);
			x.InitialAmountIn -= exchanged ? 0 : gave;
			x.ExchangedAmountIn += exchanged ? gave : 0;
			x.ExchangedAmountOut += got;
			x.Updated = DateTime.UtcNow;
			if (x.AmountIn < 0.01m || x.AmountOut < 0.01m)
				x.State = (TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum)2;
			else
				SetRates(x);
		}

		/// <summary>The offer's rates from what it gives (In) and asks (Out): In per Out and Out per In.</summary>
		static void SetRates(TalvoTorWebModelsTelsaNexMyQueryModel x)
		{
			x.InOutRate = Math.Round(x.AmountIn / x.AmountOut, 4);
			x.OutInRate = Math.Round(x.AmountOut / x.AmountIn, 4);
		}

		static void PayFromExchanger(Call c, string purse, decimal amount, string notes)
		{
			if (amount <= 0)
				return;
			var exchanger = c.Store.FindUser(c.Store.TelsaNex.Wmid);
			c.Store.Complete(exchanger, c.Store.Initiate(exchanger, ExchangerPurse(c, (int)c.Store.FindPurse(purse).Purse.Type), purse, amount, notes));
		}

		/// <summary>An offer as its owner's list shows it: its rates and the texts of its row (what it gives, what it asks, the rate; what is left).</summary>
		static TalvoTorWebModelsTelsaNexMyQueryModel ExchangeView(Call c, Store.MyQuery q)
		{
			var x = q.Query;
			var tool = ExchangeTool(c, x.Type);
			x.TextLeft = $"{x.InitialAmountIn:0.00} WM{tool.InPurseType}";
			x.TextMiddle = $" → {x.AmountOut + x.ExchangedAmountOut:0.00} WM{tool.OutPurseType}";
			x.TextRight = $" · {(tool.RateType == 1 ? x.InOutRate : x.OutInRate):0.####}";
			x.RateIn = x.AmountIn;
			return x;
		}

		/// <summary>The exchanger numbers offers and counter offers in one series, after those of the data file.</summary>
		static int NextQueryId(Call c) => c.Store.TelsaNex.Queries.SelectMany(q => q.Counters.Select(x => x.Id).Append(q.Query.Id))
			.Concat(c.Store.TelsaNex.CounterQueries.Select(q => q.Query.Id)).DefaultIfEmpty(0).Max() + 1;

		static int Stamp(DateTime d) => (int)(d.ToUniversalTime() - new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

		static void Indx()
		{
			// Trading: registration on the exchange's agreements, the instruments, each one's order book, the trader's own orders; an order is placed only within what the account holds
			Get("/indx/registrationState", c => new TalvoTorWebModelsIndxRegistrationStateModel
			{
				IsRegistered = c.Store.Indx.Traders.ContainsKey(c.User.Wmid), CanRegister = !c.Store.Indx.Traders.ContainsKey(c.User.Wmid), Agreements = c.Store.Indx.Agreements,
			});
			Post("/indx/register", c =>
			{
				if (c.Store.Indx.Traders.ContainsKey(c.User.Wmid))
					throw new Refusal(400, "You are registered for trading");
				c.Store.Indx.Traders[c.User.Wmid] = new TalvoTorWebModelsIndxBalanceModel { IsRegistered = true, Nickname = c.User.Nick, Portfolio = new List<TalvoTorWebModelsIndxPortfolioModel>() };
				return null;
			});
			// A top-up: the exchange's account issues the trader an invoice in WMR for the WMZ asked (at the data file's rate); once paid, the WMZ are on the trading account
			Post("/indx/topupInitiate/{id}", c =>
			{
				Trader(c);
				var amount = c.Body<TalvoTorWebModelsIndxTopupModel>().Amount;
				if (amount < 1 || amount != Math.Floor(amount))
					throw new Refusal(400, "A top-up is a whole number of WMZ, 1 at least");
				var bill = new Store.Bill
				{
					Id = c.Store.NextId(), Issuer = c.Store.Indx.Wmid, Purse = c.Store.ServicePurse(c.Store.Indx.Wmid, "WMR"), Payer = c.User.Wmid, IssueDate = DateTime.UtcNow,
					Amount = Math.Round(amount * (decimal)c.Store.Rate("Z", "R"), 2), Description = $"Index exchange: top-up of {amount} WMZ",
				};
				c.Store.Invoices.Add(bill);
				c.Store.Indx.Topups[bill.Id] = (c.User.Wmid, amount);
				return new TalvoTorWebModelsCreateResult(bill.Id);
			});
			// The trader's trades (of one instrument, or 0: all) and the account's transactions in a period, newest first
			Get("/indx/trades/{id}/{from}/{to}", c => c.Store.Indx.Trades.Where(x => x.Wmid == c.User.Wmid && (c.Int("id") == 0 || x.Trade.ToolId == c.Int("id")) && InPeriod(c, x.Trade.Stamp))
				.Select(x => x.Trade).OrderByDescending(x => x.Stamp).ToList());
			Get("/indx/transactions/{id}/{from}/{to}", c =>
			{
				IndxBalance(c);
				return c.Store.Indx.Transactions.Where(x => x.Wmid == c.User.Wmid && InPeriod(c, x.Transaction.Stamp)).Select(x => x.Transaction).OrderByDescending(x => x.Stamp).ToList();
			});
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

		/// <summary>
		/// The trading account of the user signed in (top-ups paid since credited, the portfolio
		/// valued at its current prices), or its balance as a user not registered.
		/// </summary>
		static TalvoTorWebModelsIndxBalanceModel IndxBalance(Call c)
		{
			foreach (var (id, topup) in c.Store.Indx.Topups.Where(x => x.Value.Wmid == c.User.Wmid).ToList())
			{
				var bill = c.Store.Invoices.First(b => b.Id == id);
				if (bill.State == 0)
					continue;
				c.Store.Indx.Topups.Remove(id);
				if (bill.State != 1)
					continue;
				var account = Trader(c);
				account.Wmz += topup.Amount;
				c.Store.Indx.Transactions.Add(new Store.IndxTransaction
				{
					Wmid = c.User.Wmid, Transaction = new TalvoTorWebModelsIndxTransactionModel
					{
						Amount = topup.Amount, Stamp = bill.PayDate ?? DateTime.UtcNow, Desc = "Top-up", ReceiverPurse = c.Store.ServicePurse(c.Store.Indx.Wmid, "WMZ"), WmTransactionId = bill.TransId,
						Type = TalvoTorWebModelsIndxTransactionModel.TypeEnum.Income, FormattedDelta = topup.Amount.ToString("0.00", CultureInfo.InvariantCulture),
					},
				});
			}
			var balance = c.Store.Indx.Traders.GetValueOrDefault(c.User.Wmid) ?? new TalvoTorWebModelsIndxBalanceModel { IsRegistered = false };
			balance.Price = balance.Portfolio?.Sum(p => p.Notes * p.CurrentPrice) ?? 0;
			return balance;
		}

		static bool InPeriod(Call c, DateTime stamp) => stamp >= c.Date("from") && (c.Date("to") == DateTime.MaxValue || stamp < c.Date("to").AddDays(1));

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
			d.Deal.CanAccept = d.WaitingFor == (d.Deal.IsBuyer ? "buyer" : "seller");
			d.Deal.CanCancel = d.WaitingFor != null;
			return d.Deal;
		}

		static Store.EscrowDeal Deal(Call c) => c.Store.Debt.Deals.FirstOrDefault(d => (d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid) && d.Deal.Id == c.Int("id"))
			?? throw new Refusal(404, "No such deal");

		static Store.EscrowContract Contract(Call c) => c.Store.Debt.Contracts.FirstOrDefault(d => (d.Buyer == c.User.Wmid || d.Seller == c.User.Wmid) && d.Contract.Id == c.Int("id"))
			?? throw new Refusal(404, "No such contract");

		/// <summary>A contract as one side sees it: the other side is the correspondent; a new contract can be cancelled by either side.</summary>
		static TalvoTorWebModelsEscrowContract EscrowContract(Call c, Store.EscrowContract d)
		{
			var corr = c.Store.FindUser(d.Buyer == c.User.Wmid ? d.Seller : d.Buyer);
			d.Contract.IsBuyer = d.Buyer == c.User.Wmid;
			d.Contract.CorrWmid = corr?.Wmid;
			d.Contract.CorrNick = corr?.Nick;
			d.Contract.CanCancel = d.Contract.State == TalvoTorWebModelsEscrowContract.StateEnum.NUMBER_0;
			return d.Contract;
		}

		/// <summary>
		/// A loan's schedule: one payment a period of its periodicity (one at its end when it has
		/// none), from the borrower's purse to the lender's, the last one what is left to return;
		/// none for an ended loan (its payout returned).
		/// </summary>
		static List<TalvoTorWebModelsWmDebtCreditPayment> Schedule(Call c, Store.Loan l)
		{
			var x = l.Credit;
			var dates = new List<DateTime>();
			for (var d = x.CreateDate.AddDays(x.ReturnPeriodicity); x.ReturnPeriodicity > 0 && d.AddDays(x.ReturnPeriodicity / 2.0) < x.ReturnDate; d = d.AddDays(x.ReturnPeriodicity))
				dates.Add(d);
			dates.Add(x.ReturnDate);
			var each = Math.Floor(x.AmountToReturn / dates.Count * 100) / 100;
			var from = c.Store.FindUser(l.Borrower)?.Purses.FirstOrDefault(p => p.Currency == x.Currency)?.PurseName ?? x.PurseRet;
			return dates.Where(_ => x.State < 2).Select((d, i) => new TalvoTorWebModelsWmDebtCreditPayment
			{
				Id = i + 1, CreditId = x.Id, Date = d, SrcPurse = from, DestPurse = x.PurseRet, Amount = i < dates.Count - 1 ? each : x.AmountToReturn - each * (dates.Count - 1),
			}).ToList();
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
