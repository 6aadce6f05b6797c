// Stands in for the TelleTix back end's routes of the credit jobs: the credit options, a credit
// line offered to a correspondent, a loan asked for (a tender) and a loan taken automatically on
// an offer; each is started, then done once confirmed with the code sent to the user's phone.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Credit()
		{
			Get("/wmDebt/options", c => new TalvoTorWebModelsWmDebtOptionsModel
			{
				Currencies = new List<string> { "WMZ", "WMR" }, Periodicities = new List<int?> { 0, 1, 30 }, MinRate = 0.01m, MaxRate = 1m,
			});
			Handler agreement = c => new TalvoTorWebModelsWmDebtAgreementModel { AgreementHtml = "<p>The borrower returns the loan with its interest by the end of the term.</p>" };
			// A loan prolonged (type 15) has an agreement of its own
			Post("/wmDebtTender/tenderAgreement/{type}", c => c.Int("type") == 15
				? new TalvoTorWebModelsWmDebtAgreementModel { AgreementHtml = "<p>The lender prolongs the term of the loan.</p>" } : agreement(c));
			Post("/wmDebtAutomate/automateTenderAgreement", agreement);

			// A credit line the user opens to a correspondent from one of the user's purses (it replaces the one before)
			Post("/wmDebtCreditLines/createCreditLine", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmDebtCreateCreditLineModel>();
				var purse = OwnPurse(c, m.Purse);
				var corr = Known(c, m.Wmid);
				Terms(c, corr, m.Amount, m.DailyPercent, m.Period);
				return Coded(c, purse.PurseName, corr, m.Amount, m.DailyPercent, m.Period, m.Periodicity, done =>
				{
					var now = DateTime.UtcNow;
					done.Store.Debt.CreditLines.RemoveAll(l => l.Lender == done.User.Wmid && l.Borrower == corr.Wmid);
					done.Store.Debt.CreditLines.Add(new Store.CreditLine
					{
						Lender = done.User.Wmid, Borrower = corr.Wmid, Line = new TalvoTorWebModelsWmDebtCreditLine
						{
							IsOpened = true, Purse = purse.PurseName, Amount = m.Amount, AvailableAmount = m.Amount, Currency = purse.Currency,
							AmountString = $"{m.Amount:0.00} {purse.Currency}", ReturnPeriod = m.Period, ReturnPeriodString = $"{m.Period} days",
							ReturnPercent = m.DailyPercent, ReturnPercentString = $"{m.DailyPercent} %", ReturnPeriodicity = m.Periodicity,
							ReturnPeriodicityString = Periodicity(m.Periodicity), State = 1, StateDescription = "Open", CreateDate = now, UpdateDate = now,
						},
					});
				});
			});
			Post("/wmDebtCreditLines/confirmCreditLine/{operationId}", Confirmed);

			// A loan the user asks for: published among the requests once confirmed, to the lender named only if one is
			Post("/wmDebtTender/initiateTender", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmDebtCreateTenderModel>();
				var purse = OwnPurse(c, m.Purse);
				var lender = string.IsNullOrEmpty(m.Wmid) ? null : Known(c, m.Wmid);
				Terms(c, lender, m.Amount, m.DailyPercent, m.Period);
				return Coded(c, purse.PurseName, lender ?? c.User, m.Amount, m.DailyPercent, m.Period, m.Periodicity, done =>
				{
					var id = (int)done.Store.NextId();
					if (lender != null)
						done.Store.Debt.Addressed[id] = lender.Wmid;
					done.Store.Debt.Tenders.Add(new TalvoTorWebModelsWmDebtDebtTender
					{
						Id = id, Wmid = done.User.Wmid, WmidNick = done.User.Nick, Amount = m.Amount, Period = m.Period, Percent = m.DailyPercent,
						Periodicity = m.Periodicity, PurseType = purse.PurseName.Substring(0, 1), Currency = purse.Currency, AmountString = $"{m.Amount:0.##} {purse.Currency}",
						ReturnPeriodString = $"{m.Period} days", ReturnPercentString = $"{m.DailyPercent}%", ReturnPeriodicityString = Periodicity(m.Periodicity), Active = true,
					});
				});
			});
			Post("/wmDebtTender/confirmTender/{operationId}", Confirmed);

			// A loan taken on an offer: the lender's purse pays it out once confirmed, and it is among the loans of both
			Post("/wmDebtAutomate/initiateAutomateLoan", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmDebtAutomateLoanRequestModel>();
				var offer = c.Store.Debt.Tenders.FirstOrDefault(t => t.Id == m.TenderId && t.Active && t.Wmid != c.User.Wmid) ?? throw new Refusal(404, "No such offer");
				var purse = OwnPurse(c, m.Purse);
				var lender = Known(c, offer.Wmid);
				if (purse.Currency != offer.Currency || m.Amount <= 0 || m.Amount > offer.Amount || m.Period < 1 || m.Period > offer.Period)
					throw new Refusal(400, "The loan is out of the offer's terms");
				return Coded(c, purse.PurseName, lender, m.Amount, offer.Percent, m.Period, offer.Periodicity, done =>
				{
					var from = lender.Purses.FirstOrDefault(p => p.Currency == offer.Currency) ?? throw new Refusal(400, "The lender has no purse of " + offer.Currency);
					var t = done.Store.Complete(lender, done.Store.Initiate(lender, from.PurseName, purse.PurseName, m.Amount, "Loan"));
					var back = Math.Round(m.Amount * (1 + offer.Percent * m.Period / 100), 2);
					done.Store.Debt.Loans.Add(new Store.Loan
					{
						Lender = lender.Wmid, Borrower = done.User.Wmid, Credit = new TalvoTorWebModelsWmDebtCredit
						{
							Id = done.Store.Debt.Loans.Select(l => l.Credit.Id).DefaultIfEmpty(900).Max() + 1, Amount = m.Amount, AmountToReturn = back, AmountRestToReturn = back, Currency = offer.Currency, CorrPurse = from.PurseName,
							PurseRet = from.PurseName, ReturnDate = t.Date.AddDays(m.Period), CreateDate = t.Date, UpdateDate = t.Date, WmTranId = t.Id, State = 1,
							StateDescription = "Active", ReturnPeriodicity = offer.Periodicity, ReturnPeriodicityString = Periodicity(offer.Periodicity),
						},
					});
				});
			});
			Post("/wmDebtAutomate/confirmAutomateLoan/{operationId}", Confirmed);

			// A credit line offered to the user, accepted with the code sent: then it is open
			Post("/wmDebtCreditLines/acceptCreditLine/{wmid}", c =>
			{
				var l = c.Store.Debt.CreditLines.FirstOrDefault(x => x.Lender == c["wmid"] && x.Borrower == c.User.Wmid && x.Line.State == 5) ?? throw new Refusal(404, "No credit line waits for your acceptance");
				var x = l.Line;
				return Coded(c, x.Purse, Known(c, l.Lender), x.Amount, x.ReturnPercent, x.ReturnPeriod, x.ReturnPeriodicity, done =>
				{
					x.State = 1;
					x.StateDescription = "Open";
					x.UpdateDate = DateTime.UtcNow;
				});
			});
			// A credit line closed, deleted by its lender or rejected by its borrower: it stays among the closed ones
			Delete("/wmDebtCreditLines/creditLine/{wmid}/{type}", c =>
			{
				var l = c.Store.Debt.CreditLines.FirstOrDefault(x => (LendSide(c) ? x.Lender == c.User.Wmid && x.Borrower == c["wmid"] : x.Lender == c["wmid"] && x.Borrower == c.User.Wmid) && x.Line.State != 0)
					?? throw new Refusal(404, "No such credit line");
				l.Line.State = 0;
				l.Line.StateDescription = "Closed";
				l.Line.UpdateDate = DateTime.UtcNow;
				return null;
			});

			// A loan taken on an open credit line: the lender's purse of the line pays it out once confirmed, within what the line has available
			Post("/wmDebtCredits/agreement", agreement);
			Post("/wmDebtCredits/createCredit", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmDebtCreateCreditModel>();
				var l = c.Store.Debt.CreditLines.FirstOrDefault(x => x.Lender == m.Wmid && x.Borrower == c.User.Wmid && x.Line.State == 1) ?? throw new Refusal(404, "No open credit line");
				var purse = OwnPurse(c, m.Purse);
				if (purse.Currency != l.Line.Currency || m.Amount <= 0 || m.Amount > l.Line.AvailableAmount || m.Period < 1 || m.Period > l.Line.ReturnPeriod)
					throw new Refusal(400, "The loan is out of the credit line's terms");
				var lender = Known(c, l.Lender);
				return Coded(c, purse.PurseName, lender, m.Amount, l.Line.ReturnPercent, m.Period, l.Line.ReturnPeriodicity, done =>
				{
					var t = done.Store.Complete(lender, done.Store.Initiate(lender, l.Line.Purse, purse.PurseName, m.Amount, "Loan on the credit line"));
					l.Line.AvailableAmount -= m.Amount;
					l.Line.UpdateDate = t.Date;
					Lent(done, lender.Wmid, done.User.Wmid, l.Line.Purse, m.Amount, Math.Ceiling(m.Amount * l.Line.ReturnPercent * m.Period) / 100, m.Period, l.Line.ReturnPeriodicity, t);
				});
			});
			Post("/wmDebtCredits/confirmCredit/{operationId}", Confirmed);

			// A request for a loan accepted by a lender it is open to: the lender's purse pays it out once confirmed, and the request is closed
			Post("/wmDebtTender/initiateAcceptLoanByTender/{id}", c =>
			{
				var tender = c.Store.Debt.Tenders.FirstOrDefault(t => t.Id == c.Int("id") && OpenTo(c, t)) ?? throw new Refusal(404, "No such request");
				var purse = OwnPurse(c, c.Body<TalvoTorWebModelsWmDebtAcceptTenderModel>().Purse);
				if (purse.Currency != tender.Currency)
					throw new Refusal(400, "The request is for " + tender.Currency);
				var borrower = Known(c, tender.Wmid);
				var to = borrower.Purses.FirstOrDefault(p => p.Currency == tender.Currency) ?? throw new Refusal(400, "The borrower has no purse of " + tender.Currency);
				return Coded(c, purse.PurseName, borrower, tender.Amount, tender.Percent, tender.Period, tender.Periodicity, done =>
				{
					var t = done.Store.Complete(done.User, done.Store.Initiate(done.User, purse.PurseName, to.PurseName, tender.Amount, "Loan on the request " + tender.Id));
					tender.Active = false;
					Lent(done, done.User.Wmid, borrower.Wmid, purse.PurseName, tender.Amount, Math.Ceiling(tender.Amount * tender.Percent * tender.Period) / 100, tender.Period, tender.Periodicity, t);
				});
			});
			// A request for a loan withdrawn by its borrower, or turned down by a lender (no longer offered to that lender)
			Post("/wmDebtTender/rejectTender/{id}", c =>
			{
				var tender = c.Store.Debt.Tenders.FirstOrDefault(t => t.Id == c.Int("id") && t.Active) ?? throw new Refusal(404, "No such request");
				if (tender.Wmid == c.User.Wmid)
					tender.Active = false;
				else
					c.Store.Debt.Rejected.Add((tender.Id, c.User.Wmid));
				return null;
			});
		}

		/// <summary>A loan made: a lender's purse paid a borrower; what is returned is the amount with the interest of the period.</summary>
		static void Lent(Call c, string lender, string borrower, string purse, decimal amount, decimal interest, int period, int periodicity, Store.Transfer t) =>
			c.Store.Debt.Loans.Add(new Store.Loan
			{
				Lender = lender, Borrower = borrower, Credit = new TalvoTorWebModelsWmDebtCredit
				{
					Id = c.Store.Debt.Loans.Select(l => l.Credit.Id).DefaultIfEmpty(900).Max() + 1, Amount = amount, AmountToReturn = amount + interest, AmountRestToReturn = amount + interest, Currency = c.Store.FindPurse(purse).Purse.Currency,
					CorrPurse = purse, PurseRet = purse, ReturnDate = t.Date.AddDays(period), CreateDate = t.Date, UpdateDate = t.Date, WmTranId = t.Id, State = 1, StateDescription = "Active",
					ReturnPeriodicity = periodicity, ReturnPeriodicityString = Periodicity(periodicity),
				},
			});

		/// <summary>Whether another user's tender is a request for a loan (type 0, not a lender's offer) open to the user: active, and addressed to none or to him.</summary>
		static bool OpenTo(Call c, TalvoTorWebModelsWmDebtDebtTender t) =>
			t.Active && t.Type == TalvoTorWebModelsWmDebtDebtTender.TypeEnum.NUMBER_0 && t.Wmid != c.User.Wmid && c.Store.Debt.Addressed.GetValueOrDefault(t.Id, c.User.Wmid) == c.User.Wmid;

		static TalvoTorWebModelsPursesPurse OwnPurse(Call c, string name) =>
			c.User.Purses.FirstOrDefault(p => p.PurseName == name) ?? throw new Refusal(400, "The purse is not yours");

		static void Terms(Call c, Store.User corr, decimal amount, decimal rate, int period)
		{
			if (corr == c.User || amount <= 0 || rate < 0.01m || rate > 1 || period < 1)
				throw new Refusal(400, "Wrong terms");
		}

		static string Periodicity(int days) => days == 0 ? "at the end of the term" : days == 1 ? "daily" : $"every {days} days";

		/// <summary>Starts a credit operation: a code goes to the user's phone (written to the log), and the terms come back to confirm.</summary>
		static TalvoTorWebModelsWmDebtInitiateCreditLineResult Coded(Call c, string purse, Store.User corr, decimal amount, decimal rate, int period, int periodicity, Action<Call> done)
		{
			var op = new Store.DebtOperation { Id = Guid.NewGuid(), Wmid = c.User.Wmid, Code = Random.Shared.Next(10000, 100000).ToString(), Done = done };
			c.Store.DebtOperations.Add(op);
			Console.WriteLine($"SMS to {c.User.Wmid}: the code is {op.Code}");
			return new TalvoTorWebModelsWmDebtInitiateCreditLineResult
			{
				OperationId = op.Id, AnswerLength = 5, Purse = purse, Amount = amount, DailyPercent = rate, Period = period, Periodicity = periodicity, Wmid = corr.Wmid, WmidNick = corr.Nick,
			};
		}

		/// <summary>Confirms a credit operation of the user with the code sent: then it is done.</summary>
		static object Confirmed(Call c)
		{
			var op = c.Store.DebtOperations.FirstOrDefault(o => o.Id == c.Guid("operationId") && o.Wmid == c.User.Wmid) ?? throw new Refusal(404, "No such operation");
			if (c.Body<TalvoTorWebModelsWmDebtDebtConfirmModel>()?.Answer != op.Code)
				throw new Refusal(400, "Wrong code");
			op.Done(c);
			c.Store.DebtOperations.Remove(op);
			return null;
		}
	}
}
