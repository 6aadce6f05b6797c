// Stands in for the TelleTix back end's data: what the purse and transfer jobs keep beside the
// common store (pseudo purses and their codes, transfers' protection, top-up addresses, payment
// and donation links, how each user confirms).
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The pseudo-purse systems a user can open a purse in, each with its purse types.</summary>
		public List<TalvoTorWebModelsPursesPseudoPurseSystem> PseudoPurseSystems { get; set; } = new List<TalvoTorWebModelsPursesPseudoPurseSystem>();

		/// <summary>A numbered code (a prepaid card's number and secret code) that pays its amount into a pseudo purse of its currency once.</summary>
		public class EpiCode
		{
			public string Number { get; set; }
			public string Code { get; set; }
			public string Currency { get; set; }
			public decimal Amount { get; set; }
			public bool Used { get; set; }
		}

		public List<EpiCode> EpiCodes { get; set; } = new List<EpiCode>();

		/// <summary>The transfers into and out of pseudo purses (the codes redeemed).</summary>
		public List<Transfer> PseudoTransactions { get; set; } = new List<Transfer>();

		/// <summary>A pseudo purse asked for by a user, waiting for the code sent to the user's phone.</summary>
		[JsonIgnore]
		public Dictionary<string, (TalvoTorWebModelsPursesCreatePseudoPurseModel Model, string Code)> PendingPseudoPurses { get; } =
			new Dictionary<string, (TalvoTorWebModelsPursesCreatePseudoPurseModel, string)>();

		/// <summary>How each user (by WMID) confirms what he starts (ConfirmationMethods flags); Submit for those not named.</summary>
		public Dictionary<string, int> ConfirmBy { get; set; } = new Dictionary<string, int>();

		/// <summary>The code a confirmation by SMS, push or captcha was sent (or shown), and its SMS's id.</summary>
		[JsonIgnore]
		public Dictionary<Guid, (string Code, string SmsId, DateTime Sent)> ConfirmationCodes { get; } = new Dictionary<Guid, (string, string, DateTime)>();

		/// <summary>A transfer's protection: by period (1) or by code (2) for Period days; the money waits for the receiver until Completed or Returned.</summary>
		public class Protection
		{
			public int Type { get; set; }
			public int Period { get; set; }
			public string Code { get; set; }
			public bool Completed { get; set; }
			public bool Returned { get; set; }
		}

		/// <summary>The protection of the transfers started, then of those made (by the outgoing transaction's id).</summary>
		[JsonIgnore]
		public Dictionary<Guid, Protection> ProtectedOperations { get; } = new Dictionary<Guid, Protection>();

		[JsonIgnore]
		public Dictionary<long, Protection> Protections { get; } = new Dictionary<long, Protection>();

		/// <summary>The transfers sent back and the transfers that sent them back (neither can be returned).</summary>
		[JsonIgnore]
		public HashSet<long> Returned { get; } = new HashSet<long>();

		/// <summary>The crypto top-up address made for each purse.</summary>
		[JsonIgnore]
		public Dictionary<string, string> TopupAddresses { get; } = new Dictionary<string, string>();

		/// <summary>The donation links' options and payment methods, and the links made (their owner's WMID and details).</summary>
		public TalvoTorWebModelsWmDonateLinkOptionsModel DonateOptions { get; set; } = new TalvoTorWebModelsWmDonateLinkOptionsModel();
		public List<TalvoTorWebModelsWmDonatePaymentMethodModel> DonatePaymentMethods { get; set; } = new List<TalvoTorWebModelsWmDonatePaymentMethodModel>();

		[JsonIgnore]
		public List<TalvoTorWebModelsWmDonateLinkDetailsModel> DonateLinks { get; } = new List<TalvoTorWebModelsWmDonateLinkDetailsModel>();

		/// <summary>
		/// Completes a started transfer; a protected one leaves the sender's purse but waits for
		/// its receiver (its code, its period's end, or his refusal).
		/// </summary>
		public Transfer CompleteTransfer(User user, Guid id)
		{
			ProtectedOperations.Remove(id, out var p);
			var t = Complete(user, id);
			if (p != null)
			{
				var target = FindPurse(t.To).Purse;
				target.Amount -= t.Amount;
				t.ToBalance = target.Amount;
				Protections[t.Id] = p;
			}
			return t;
		}

		/// <summary>
		/// The receiver completes a transfer protected by code with its code.
		/// </summary>
		public void Finish(User user, long id, string code)
		{
			var (t, p) = Waiting(user, id);
			if (p.Type != 2)
				throw new Refusal(400, "The transfer is not protected by code");
			if (code != p.Code)
				throw new Refusal(400, "Wrong protection code");
			Settle(t, p, false);
		}

		/// <summary>
		/// Sends back a transfer the user received: a protected one waiting for him goes back
		/// whole to its sender; any other is returned by a new transfer, and a loan's payout
		/// returned so ends its loan as denied (CreditStates.Denied); one of which anything was
		/// repaid, or a loan's repayment, is not returned.
		/// </summary>
		public void ReturnTransfer(User user, long id)
		{
			var t = Transactions.FirstOrDefault(x => x.Id + 1 == id && OwnerOf(x.To) == user.Wmid) ?? throw new Refusal(404, "No such incoming transaction");
			if (Protections.TryGetValue(t.Id, out var p) && !p.Completed && !p.Returned)
			{
				Settle(t, p, true);
				return;
			}
			if (Returned.Contains(t.Id) || p != null || CreditReturned.ContainsKey(t.Id) || CreditReturns.ContainsKey(t.Id))
				throw new Refusal(400, "The transfer cannot be returned");
			var back = Return(user, id);
			Returned.Add(t.Id);
			Returned.Add(back.Id);
			if (LoanOf(t.Id)?.Credit is { } loan)
			{
				CreditReturned[t.Id] = t.Amount;
				CreditReturns[back.Id] = t.Id;
				loan.ReturnedAmount += t.Amount;
				loan.AmountRestToReturn = 0;
				loan.State = 2;
				loan.StateDescription = "Denied";
			}
		}

		(Transfer, Protection) Waiting(User user, long id)
		{
			var t = Transactions.FirstOrDefault(x => x.Id + 1 == id && OwnerOf(x.To) == user.Wmid) ?? throw new Refusal(404, "No such incoming transaction");
			if (!Protections.TryGetValue(t.Id, out var p) || p.Completed || p.Returned)
				throw new Refusal(400, "The transfer is not waiting for its receiver");
			return (t, p);
		}

		/// <summary>The money a protected transfer holds goes to its receiver, or back to its sender.</summary>
		void Settle(Transfer t, Protection p, bool back)
		{
			var purse = FindPurse(back ? t.From : t.To).Purse;
			purse.Amount += t.Amount;
			if (back)
				p.Returned = true;
			else
			{
				p.Completed = true;
				t.ToBalance = purse.Amount;
			}
		}

		/// <summary>
		/// Adds a transfer's protection to the user's view of it (settling one whose period has
		/// ended: by period it is received, by code it goes back), whether it can be returned (not a
		/// loan's payout of which anything was repaid, nor a loan's repayment), and whether its purses
		/// can be sent to again.
		/// </summary>
		TalvoTorWebModelsTransactionsTransaction Protected(Transfer t, bool income, TalvoTorWebModelsTransactionsTransaction v)
		{
			v.IsWmToPurse = !income && OwnerOf(t.To) != null;
			v.IsWmFromPurse = income && OwnerOf(t.From) != null;
			v.IsRejectable = income && !Returned.Contains(t.Id) && !CreditReturned.ContainsKey(t.Id) && !CreditReturns.ContainsKey(t.Id);
			if (!Protections.TryGetValue(t.Id, out var p))
				return v;
			if (!p.Completed && !p.Returned && t.Date.AddDays(p.Period) <= DateTime.UtcNow)
				Settle(t, p, p.Type == 2);
			v.ProtectionType = (TalvoTorWebModelsTransactionsTransaction.ProtectionTypeEnum)p.Type;
			v.ProtectionTime = p.Period;
			v.ProtectionCode = income ? null : p.Code;
			var state = (income ? 210 : 110) + (p.Type == 2 ? 0 : 1) + (p.Returned ? 2 : p.Completed ? 4 : 0);
			v.State = (TalvoTorWebModelsTransactionsTransaction.StateEnum)state;
			v.StateDescription = p.Returned ? "Returned to the sender"
				: p.Completed ? (income ? "Received" : "Sent") + (p.Type == 2 ? ", the protection code entered" : ", the protection period over") : null;
			v.IsConfirmationAllowed = income && p.Type == 2 && !p.Completed && !p.Returned;
			v.IsRejectable = income && !p.Completed && !p.Returned;
			v.Balance = income ? (p.Completed ? t.ToBalance : FindPurse(t.To).Purse.Amount) : v.Balance;
			return v;
		}

		/// <summary>
		/// A purse's transactions, newest first: the user's purse (system 0) or one of his pseudo
		/// purses of that system.
		/// </summary>
		public IEnumerable<TalvoTorWebModelsTransactionsTransaction> PurseHistory(User user, int systemId, string purse)
		{
			if (systemId == 0)
				return History(user).Where(t => t.Purse == purse);
			if (!user.PseudoPurses.Any(p => p.SystemId == systemId && p.PurseName == purse))
				throw new Refusal(404, "No such purse");
			return PseudoTransactions.Where(t => t.To == purse || t.From == purse).OrderByDescending(t => t.Date).ThenByDescending(t => t.Id)
				.Select(t =>
				{
					var v = View(t, t.To == purse);
					v.SystemId = systemId;
					v.IsRejectable = v.IsCopyable = v.IsBackSendable = false;
					v.IsWmFromPurse = false;
					return v;
				});
		}
	}
}
