// Stands in for the TelleTix back end's routes of the card jobs: paying at a point-of-sale
// terminal, returning a loan's payout (credit), and fast payments (SBP): a QR code a bank pays
// into a pseudo purse, the user's settings and this service as their default bank.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Microsoft.AspNetCore.Http;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Cards()
		{
			// A terminal's order: its agent issues the user an invoice, whose state the app follows
			Post("/pos/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsPosInitiateModel>();
				var agent = c.Store.CardJobs.PosAgents.FirstOrDefault(a => a.Id == m.AgentId && a.Terminals.Contains(m.PosId)) ?? throw new Refusal(404, "No such terminal");
				var order = c.Store.PosOrders.FirstOrDefault(o => o.Wmid == c.User.Wmid && o.AgentId == agent.Id && o.PosId == m.PosId && o.OrderId == m.OrderId);
				if (order == null)
				{
					if (m.Amount <= 0)
						throw new Refusal(400, "The order has no amount");
					var b = new Store.Bill
					{
						Id = c.Store.NextId(), Issuer = agent.Wmid, Purse = agent.Purse, Payer = c.User.Wmid, Amount = m.Amount,
						Description = $"{agent.Name}, terminal {m.PosId}: order {m.OrderId}", IssueDate = DateTime.UtcNow,
					};
					c.Store.Invoices.Add(b);
					c.Store.PosOrders.Add(order = new Store.PosOrder { Id = c.Store.NextId(), Wmid = c.User.Wmid, AgentId = agent.Id, PosId = m.PosId, OrderId = m.OrderId, InvoiceId = b.Id });
				}
				return new TalvoTorWebModelsPosPosPaymentCreateResult { OrderId = order.Id };
			});
			// The invoice's state: 0 waiting to be paid, 1 paid, 2 refused
			Get("/pos/checkInvoiceState/{orderId}", c =>
			{
				var o = c.Store.PosOrders.FirstOrDefault(x => x.Id == c.Long("orderId") && x.Wmid == c.User.Wmid) ?? throw new Refusal(404, "No such order");
				return new TalvoTorWebModelsPosCheckInvoiceStateModel { InvoiceId = o.InvoiceId, OrderId = o.OrderId, State = c.Store.Invoices.First(b => b.Id == o.InvoiceId).State };
			});

			// A loan's payout returned, in part or whole, to the lender's purse it came from
			Post("/credit/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsReturnCreditInitiateReturnCreditModel>();
				var t = c.Store.History(c.User).FirstOrDefault(x => x.Id == m.TransId && x.IsCreditReturnable) ?? throw new Refusal(404, "This loan has already been repaid or is not a loan");
				if (m.Amount <= 0 || m.Amount > t.Amount - t.ReturnedAmount)
					throw new Refusal(400, "The amount is more than is left to return");
				var id = c.Store.Initiate(c.User, m.FromPurse, t.CorrPurse, m.Amount, string.IsNullOrEmpty(m.Notes) ? $"Return of loan {t.Id}" : m.Notes);
				c.Store.CreditOperations[id] = t.Id - 1;
				return Started(id);
			});
			Get("/credit/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				return new TalvoTorWebModelsWmTransactionCreditReturnDetailsModel
				{
					TransactionId = CreditOperation(c) + 1, FromPurse = op.From, ToPurse = op.To, Amount = op.Amount, Notes = op.Notes,
				};
			});
			Put("/credit/complete/{operationId}", c =>
			{
				var payout = CreditOperation(c);
				var t = c.Store.Complete(c.User, c.Guid("operationId"));
				c.Store.CreditOperations.Remove(c.Guid("operationId"));
				c.Store.CreditReturned[payout] = c.Store.CreditReturned.GetValueOrDefault(payout) + t.Amount;
				c.Store.CreditReturns[t.Id] = payout;
				var loan = c.Store.LoanOf(payout).Credit;
				loan.AmountRestToReturn = Math.Max(0, loan.AmountRestToReturn - t.Amount);
				loan.ReturnedAmount += t.Amount;
				return new TalvoTorWebModelsCreateResult(t.Id);
			});
			// The credits taken from the correspondent of a transaction, and their returns
			Get("/credit/history/{id}", c =>
			{
				var t = c.Store.History(c.User).FirstOrDefault(x => x.Id == c.Long("id")) ?? throw new Refusal(404, "No such transaction");
				return c.Store.History(c.User).Where(x => x.CorrWmid == t.CorrWmid && (x.IsCredit || c.Store.CreditReturns.ContainsKey(x.IsIncome ? x.Id - 1 : x.Id))).ToList();
			});

			// Fast payments: a QR code for an amount within the purse's limits, paid by the payer's bank at its address
			Get("/sbp/qrTopupLimits", c => c.Store.CardJobs.SbpLimits);
			Post("/sbp/createQrCode/{purse}", c =>
			{
				var p = c.User.PseudoPurses.FirstOrDefault(x => x.PurseName == c["purse"]) ?? throw new Refusal(400, "The purse is not yours");
				var limit = c.Store.CardJobs.SbpLimits.FirstOrDefault(l => l.PseudoPurseSystemId == p.SystemId && l.PseudoPurseType == p.Currency)
					?? throw new Refusal(400, "The purse cannot be topped up by fast payment");
				var amount = c.Body<TalvoTorWebModelsSbpCreateQrCodeModel>().Amount;
				if (amount < limit.Min || amount > limit.Max)
					throw new Refusal(400, "The amount is out of the limits");
				var id = Guid.NewGuid();
				c.Store.SbpQrs[id] = new Store.SbpQr { Wmid = c.User.Wmid, Purse = p.PurseName, Amount = amount };
				var url = $"{Site(c)}/sbp/qr/{id:N}";
				Console.WriteLine($"Fast-payment QR code for {amount:0.00} {p.Currency} to {p.PurseName}: {url}");
				return new TalvoTorWebModelsSbpCreateQrCodeResultModel { RedirectUrl = url };
			});
			Get("/sbp/qr/{id}", c =>
			{
				var q = c.Store.SbpQrs.GetValueOrDefault(c.Guid("id")) ?? throw new Refusal(404, "No such payment or it is paid");
				c.Store.SbpQrs.Remove(c.Guid("id"));
				c.Store.FindUser(q.Wmid).PseudoPurses.First(p => p.PurseName == q.Purse).Amount += q.Amount;
				return Results.Text($"Paid {q.Amount:0.00} to {q.Purse}");
			}, true);

			// Fast-payment settings: receiving to the user's WMP purse, and this service as the default bank (confirmed by a code)
			Get("/sbp/settings", c => Sbp(c));
			Put("/sbp/changeSettings", c =>
			{
				WmpPurse(c);
				var s = Sbp(c);
				s.IsEnabled = c.Body<TalvoTorWebModelsSbpSbpChangeSettingsModel>().IsEnabled;
				s.IsDefault &= s.IsEnabled;
				return null;
			});
			Post("/sbp/makeDefaultInitiate", c =>
			{
				WmpPurse(c);
				if (Sbp(c).IsDefault)
					throw new Refusal(409, "This is your default bank already");
				var id = Guid.NewGuid();
				c.Store.SbpCodes[id] = (c.User.Wmid, Random.Shared.Next(10000, 100000).ToString());
				Console.WriteLine($"SMS to {c.User.Wmid}: the code is {c.Store.SbpCodes[id].Code}");
				return new TalvoTorWebModelsInitiateResult { OperationId = id };
			});
			Post("/sbp/makeDefaultComplete/{operationId}", c =>
			{
				if (!c.Store.SbpCodes.TryGetValue(c.Guid("operationId"), out var op) || op.Wmid != c.User.Wmid)
					throw new Refusal(409, "No such operation");
				if (c.Body<TalvoTorWebModelsConfirmationVerifyAnswerModel>()?.Answer != op.Code)
					throw new Refusal(417, "Wrong code");
				c.Store.SbpCodes.Remove(c.Guid("operationId"));
				var s = Sbp(c);
				s.IsEnabled = s.IsDefault = true;
				return null;
			});
			// The bank a phone's owner receives fast payments in by default
			Get("/sbp/defaultBank/{phone}", c =>
			{
				var digits = new string(c["phone"].Where(char.IsDigit).ToArray());
				var owner = c.Store.Users.FirstOrDefault(u => digits.Length > 0 && new string((u.Login ?? "").Where(char.IsDigit).ToArray()) == digits);
				return owner != null && c.Store.SbpSettings.GetValueOrDefault(owner.Wmid)?.IsDefault == true ? c.Store.CardJobs.SbpBank
					: throw new Refusal(404, "No default bank for this phone");
			});
		}

		/// <summary>The loan payout a started credit return pays back.</summary>
		static long CreditOperation(Call c) => c.Store.CreditOperations.TryGetValue(c.Guid("operationId"), out var payout) && c.Store.GetOperation(c.User, c.Guid("operationId")) != null
			? payout : throw new Refusal(404, "No such operation");

		/// <summary>This service's own address, as the app called it.</summary>
		static string Site(Call c) => $"{c.Request.Scheme}://{c.Request.Host}";

		static TalvoTorWebModelsSbpSbpSettingsModel Sbp(Call c)
		{
			if (!c.Store.SbpSettings.TryGetValue(c.User.Wmid, out var s))
				c.Store.SbpSettings[c.User.Wmid] = s = new TalvoTorWebModelsSbpSbpSettingsModel();
			s.MakeDefaultAgreements = c.Store.CardJobs.SbpAgreements;
			return s;
		}

		static TalvoTorWebModelsPursesPseudoPurse WmpPurse(Call c) =>
			c.User.PseudoPurses.FirstOrDefault(p => p.SystemId == 1002) ?? throw new Refusal(400, "You have no WMP purse");
	}
}
