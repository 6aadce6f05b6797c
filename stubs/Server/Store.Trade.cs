// Stands in for the TelleTix back end's data of the trade jobs: pay for services (the providers,
// their forms, the payments made), market purchases, coupons, credit and exchange.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>
		/// Pay for services: the categories and providers (with their forms), the number prefixes
		/// that name a mobile operator, and the service's own account whose purses receive what
		/// users pay.
		/// </summary>
		public class TelepayData
		{
			public string Wmid { get; set; }
			public List<TalvoTorWebModelsTelepayCategory> Categories { get; set; } = new List<TalvoTorWebModelsTelepayCategory>();
			public List<TalvoTorWebModelsTelepayFrontendContractorModel> Contractors { get; set; } = new List<TalvoTorWebModelsTelepayFrontendContractorModel>();
			public Dictionary<string, int> PhonePrefixes { get; set; } = new Dictionary<string, int>();
		}

		/// <summary>A payment started to a provider: who, which provider, what the provider's form held.</summary>
		public class TelepayContext
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsTelepayFrontendContractorModel Contractor { get; set; }
			public TalvoTorWebModelsTelepayPaymentStatusResult Payment { get; set; }
			public Guid OperationId { get; set; }
		}

		public TelepayData Telepay { get; set; } = new TelepayData();

		[JsonIgnore]
		public Dictionary<Guid, TelepayContext> TelepayContexts { get; } = new Dictionary<Guid, TelepayContext>();

		/// <summary>The payments made to providers, and by whom.</summary>
		[JsonIgnore]
		public List<(string Wmid, TalvoTorWebModelsTelepayPayment Payment)> TelepayPayments { get; } = new List<(string, TalvoTorWebModelsTelepayPayment)>();

		/// <summary>
		/// The market: its sections and goods, the sellers (a seller's account receives what its
		/// goods are paid) and what each good delivers once bought.
		/// </summary>
		public class MarketData
		{
			public List<TalvoTorWebModelsMarketTopSectionModel> TopSections { get; set; } = new List<TalvoTorWebModelsMarketTopSectionModel>();
			public List<TalvoTorWebModelsMarketSectionModel> Sections { get; set; } = new List<TalvoTorWebModelsMarketSectionModel>();
			public List<TalvoTorWebModelsMarketCurrency> Currencies { get; set; } = new List<TalvoTorWebModelsMarketCurrency>();
			public List<TalvoTorWebModelsMarketGoodModel> Goods { get; set; } = new List<TalvoTorWebModelsMarketGoodModel>();
			public Dictionary<int, TalvoTorWebModelsMarketSellerModel> Sellers { get; set; } = new Dictionary<int, TalvoTorWebModelsMarketSellerModel>();
			public Dictionary<int, string> Contents { get; set; } = new Dictionary<int, string>();
		}

		public MarketData Market { get; set; } = new MarketData();

		/// <summary>Purchases started (by operation) and made, with who bought them.</summary>
		[JsonIgnore]
		public Dictionary<Guid, (string Wmid, TalvoTorWebModelsMarketPurchaseDetailsModel Purchase)> MarketOperations { get; } = new Dictionary<Guid, (string, TalvoTorWebModelsMarketPurchaseDetailsModel)>();
		[JsonIgnore]
		public List<(string Wmid, TalvoTorWebModelsMarketPurchaseDetailsModel Purchase)> Purchases { get; } = new List<(string, TalvoTorWebModelsMarketPurchaseDetailsModel)>();

		/// <summary>Coupon campaigns and their categories; the coupons users reserved, by user.</summary>
		public class CouponData
		{
			public List<TalvoTorWebModelsMegasellerCategoryModel> Categories { get; set; } = new List<TalvoTorWebModelsMegasellerCategoryModel>();
			public List<TalvoTorWebModelsMegasellerCampaignModel> Campaigns { get; set; } = new List<TalvoTorWebModelsMegasellerCampaignModel>();
		}

		public CouponData Megaseller { get; set; } = new CouponData();

		/// <summary>Cashback: the campaigns of the stores that pay it.</summary>
		public class BonusData
		{
			public List<TalvoTorWebModelsWmBonusCampaign> Campaigns { get; set; } = new List<TalvoTorWebModelsWmBonusCampaign>();
		}

		public BonusData WmBonus { get; set; } = new BonusData();

		[JsonIgnore]
		public List<(string Wmid, TalvoTorWebModelsMegasellerCouponModel Coupon)> Coupons { get; } = new List<(string, TalvoTorWebModelsMegasellerCouponModel)>();

		/// <summary>A loan between two users, as the lender sees it (the borrower sees the lender as correspondent).</summary>
		public class Loan
		{
			public string Lender { get; set; }
			public string Borrower { get; set; }
			public TalvoTorWebModelsWmDebtCredit Credit { get; set; }
		}

		/// <summary>An escrow deal between a buyer and a seller, and the side ("buyer", "seller") it waits for, if any.</summary>
		public class EscrowDeal
		{
			public string Buyer { get; set; }
			public string Seller { get; set; }
			public string WaitingFor { get; set; }
			public TalvoTorWebModelsEscrowDeal Deal { get; set; }
		}

		/// <summary>An escrow contract between a buyer and a seller.</summary>
		public class EscrowContract
		{
			public string Buyer { get; set; }
			public string Seller { get; set; }
			public TalvoTorWebModelsEscrowContract Contract { get; set; }
		}

		/// <summary>A credit line: how much a lender trusts a borrower to take on credit, as the lender opened it.</summary>
		public class CreditLine
		{
			public string Lender { get; set; }
			public string Borrower { get; set; }
			public TalvoTorWebModelsWmDebtCreditLine Line { get; set; }
		}

		/// <summary>
		/// Credit and debt: the loans, the open requests for a loan (tenders), the lender a request
		/// is addressed to, and those a lender turned down (request, lender); escrow contracts and
		/// deals with their two sides, and the escrow service's currencies.
		/// </summary>
		public class DebtData
		{
			public List<Loan> Loans { get; set; } = new List<Loan>();
			public List<TalvoTorWebModelsWmDebtDebtTender> Tenders { get; set; } = new List<TalvoTorWebModelsWmDebtDebtTender>();
			public List<EscrowDeal> Deals { get; set; } = new List<EscrowDeal>();
			public List<EscrowContract> Contracts { get; set; } = new List<EscrowContract>();
			public List<TalvoTorWebModelsEscrowCurrency> EscrowCurrencies { get; set; } = new List<TalvoTorWebModelsEscrowCurrency>();
			public List<CreditLine> CreditLines { get; set; } = new List<CreditLine>();
			[JsonIgnore]
			public Dictionary<int, string> Addressed { get; } = new Dictionary<int, string>();
			[JsonIgnore]
			public HashSet<(int Tender, string Wmid)> Rejected { get; } = new HashSet<(int, string)>();
		}

		public DebtData Debt { get; set; } = new DebtData();

		/// <summary>A counter offer a user made to another's offer on the exchanger.</summary>
		public class CounterQuery
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsTelsaNexMyCounterQueryModel Query { get; set; }
		}

		/// <summary>
		/// The exchanger: its account (whose purses hold what the active offers were paid), its
		/// directions (tools), the users' offers and counter offers, the purses each user trusts it
		/// to take payments from, and the exchanges started, by operation.
		/// </summary>
		public class ExchangerData
		{
			public string Wmid { get; set; }
			public List<TalvoTorWebModelsTelsaNexExchangeTypeModel> Tools { get; set; } = new List<TalvoTorWebModelsTelsaNexExchangeTypeModel>();
			public List<CounterQuery> CounterQueries { get; set; } = new List<CounterQuery>();
			public List<MyQuery> Queries { get; set; } = new List<MyQuery>();
			public Dictionary<string, List<string>> TrustedPurses { get; set; } = new Dictionary<string, List<string>>();
			[JsonIgnore]
			public Dictionary<Guid, ExchangeOperation> Operations { get; } = new Dictionary<Guid, ExchangeOperation>();
		}

		/// <summary>An exchange started: an offer (one taken when QueryId is set) or a quick exchange at the book's rates.</summary>
		public class ExchangeOperation
		{
			public string Wmid { get; set; }
			public int Tool { get; set; }
			public string FromPurse { get; set; }
			public string ToPurse { get; set; }
			public decimal FromAmount { get; set; }
			public decimal ToAmount { get; set; }
			public int QueryId { get; set; }
			public bool Quick { get; set; }
		}

		/// <summary>An offer a user made on the exchanger, and the counter offers made to it.</summary>
		public class MyQuery
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsTelsaNexMyQueryModel Query { get; set; }
			public List<TalvoTorWebModelsTelsaNexCounterQueryModel> Counters { get; set; } = new List<TalvoTorWebModelsTelsaNexCounterQueryModel>();
		}

		public ExchangerData TelsaNex { get; set; } = new ExchangerData();

		/// <summary>An order a trader placed on an instrument of the trading account.</summary>
		public class IndxOffer
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsIndxMyOfferModel Offer { get; set; }
		}

		/// <summary>A trade or a transaction of a trader's account.</summary>
		public class IndxTrade
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsIndxTradeModel Trade { get; set; }
		}

		public class IndxTransaction
		{
			public string Wmid { get; set; }
			public TalvoTorWebModelsIndxTransactionModel Transaction { get; set; }
		}

		/// <summary>
		/// Trading: the exchange's account (which issues the top-up invoices), the agreements a
		/// trader accepts to register, its instruments, the registered traders' accounts (by WMID),
		/// the orders placed, the traders' trades and transactions, and the top-ups waiting for
		/// their invoice to be paid (by invoice: who, how many WMZ).
		/// </summary>
		public class IndxData
		{
			public string Wmid { get; set; }
			public List<string> Agreements { get; set; } = new List<string>();
			public List<TalvoTorWebModelsIndxToolModel> Tools { get; set; } = new List<TalvoTorWebModelsIndxToolModel>();
			public Dictionary<string, TalvoTorWebModelsIndxBalanceModel> Traders { get; set; } = new Dictionary<string, TalvoTorWebModelsIndxBalanceModel>();
			public List<IndxOffer> Offers { get; set; } = new List<IndxOffer>();
			public List<IndxTrade> Trades { get; set; } = new List<IndxTrade>();
			public List<IndxTransaction> Transactions { get; set; } = new List<IndxTransaction>();
			[JsonIgnore]
			public Dictionary<long, (string Wmid, decimal Amount)> Topups { get; } = new Dictionary<long, (string, decimal)>();
		}

		public IndxData Indx { get; set; } = new IndxData();

		public TalvoTorWebModelsMarketGoodModel Good(int id) => Market.Goods.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such good");

		public TalvoTorWebModelsTelepayFrontendContractorModel Contractor(int id) =>
			Telepay.Contractors.FirstOrDefault(x => x.Id == id) ?? throw new Refusal(404, "No such provider");

		/// <summary>The purse of the service's account in that currency: where a provider's payments go.</summary>
		public string ServicePurse(string wmid, string currency) =>
			FindUser(wmid)?.Purses.FirstOrDefault(p => p.Currency == currency)?.PurseName ?? throw new Refusal(400, "The service takes no " + currency);
	}
}
