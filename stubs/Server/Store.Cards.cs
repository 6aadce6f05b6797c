// Stands in for the TelleTix back end's data of the card jobs: the point-of-sale terminals and
// the orders paid at them, loans returned as credit, fast payments (SBP),
// and pay-for-services bills and templates.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>A point-of-sale agent: its terminals and the account and purse its invoices are paid into.</summary>
		public class PosAgent
		{
			public int Id { get; set; }
			public string Name { get; set; }
			public string Wmid { get; set; }
			public string Purse { get; set; }
			public List<string> Terminals { get; set; } = new List<string>();
		}

		/// <summary>An order a user pays at a terminal (Id is the service's own), and the invoice the terminal issued for it.</summary>
		public class PosOrder
		{
			public long Id { get; set; }
			public string Wmid { get; set; }
			public int AgentId { get; set; }
			public string PosId { get; set; }
			public long OrderId { get; set; }
			public long InvoiceId { get; set; }
		}

		/// <summary>A fast-payment QR code to top up a pseudo purse, until a bank pays it.</summary>
		public class SbpQr
		{
			public string Wmid { get; set; }
			public string Purse { get; set; }
			public decimal Amount { get; set; }
		}

		/// <summary>
		/// What the card jobs' seed holds: the terminals' agents, the fast-payment top-up limits,
		/// this service as a bank of the fast-payment system and its agreements, and the bills
		/// providers sent each user (by WMID).
		/// </summary>
		public class CardJobsData
		{
			public List<PosAgent> PosAgents { get; set; } = new List<PosAgent>();
			public List<TalvoTorWebModelsSbpSbpTopupLimit> SbpLimits { get; set; } = new List<TalvoTorWebModelsSbpSbpTopupLimit>();
			public TalvoTorWebModelsSbpBankModel SbpBank { get; set; }
			public List<TalvoTorWebModelsSbpAgreementModel> SbpAgreements { get; set; } = new List<TalvoTorWebModelsSbpAgreementModel>();
			public Dictionary<string, List<TalvoTorWebModelsTelepayCustomerBill>> CustomerBills { get; set; } = new Dictionary<string, List<TalvoTorWebModelsTelepayCustomerBill>>();
		}

		public CardJobsData CardJobs { get; set; } = new CardJobsData();

		[JsonIgnore]
		public List<PosOrder> PosOrders { get; } = new List<PosOrder>();

		/// <summary>Credit returns started (operation → the loan's payout transfer), what has been returned of each payout, and the returns made (return transfer → payout).</summary>
		[JsonIgnore]
		public Dictionary<Guid, long> CreditOperations { get; } = new Dictionary<Guid, long>();
		[JsonIgnore]
		public Dictionary<long, decimal> CreditReturned { get; } = new Dictionary<long, decimal>();
		[JsonIgnore]
		public Dictionary<long, long> CreditReturns { get; } = new Dictionary<long, long>();

		/// <summary>Each user's fast-payment settings, the codes sent to make this service the default bank, and the QR codes not paid yet.</summary>
		[JsonIgnore]
		public Dictionary<string, TalvoTorWebModelsSbpSbpSettingsModel> SbpSettings { get; } = new Dictionary<string, TalvoTorWebModelsSbpSbpSettingsModel>();
		[JsonIgnore]
		public Dictionary<Guid, (string Wmid, string Code)> SbpCodes { get; } = new Dictionary<Guid, (string, string)>();
		[JsonIgnore]
		public Dictionary<Guid, SbpQr> SbpQrs { get; } = new Dictionary<Guid, SbpQr>();

		/// <summary>The bills users hid, and the users' payment templates.</summary>
		[JsonIgnore]
		public HashSet<(string Wmid, int Id)> HiddenBills { get; } = new HashSet<(string, int)>();
		[JsonIgnore]
		public List<(string Wmid, TalvoTorWebModelsTelepayPaymentTemplate Template)> Templates { get; } = new List<(string, TalvoTorWebModelsTelepayPaymentTemplate)>();

		/// <summary>The loan a transfer paid out, if it did.</summary>
		public Loan LoanOf(long transferId) => Debt.Loans.FirstOrDefault(l => l.Credit?.WmTranId == transferId);

		/// <summary>
		/// A loan's payout is a credit: the borrower may return it until its returns add up to it
		/// (its state says how much is back); a return is a completed transfer (CreditReturns
		/// tells it).
		/// </summary>
		TalvoTorWebModelsTransactionsTransaction Credited(Transfer t, bool income, TalvoTorWebModelsTransactionsTransaction v)
		{
			if (LoanOf(t.Id) != null)
			{
				v.IsCredit = true;
				v.ReturnedAmount = CreditReturned.GetValueOrDefault(t.Id);
				v.IsCreditReturnable = income && v.ReturnedAmount < t.Amount;
				v.State = (TalvoTorWebModelsTransactionsTransaction.StateEnum)((v.ReturnedAmount == 0 ? 2 : v.ReturnedAmount < t.Amount ? 1 : 0) + (income ? 7 : 0));
			}
			return v;
		}
	}
}
