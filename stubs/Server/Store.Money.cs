// Stands in for the TelleTix back end's data: what the money jobs keep beside the common store.
using System;
using System.Collections.Generic;
using IO.Swagger.Model;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>A Paymer voucher: its number and secret code, and the money left on it.</summary>
		public class Voucher
		{
			public string Number { get; set; }
			public string Code { get; set; }
			public string Currency { get; set; }
			public decimal Amount { get; set; }
		}

		public List<Voucher> Vouchers { get; set; } = new List<Voucher>();

		/// <summary>Started voucher payoffs: the voucher, the purse it pays into and how much.</summary>
		[JsonIgnore]
		public Dictionary<Guid, (Voucher Voucher, string Purse, decimal Amount, string Wmid)> Payoffs { get; } = new Dictionary<Guid, (Voucher, string, decimal, string)>();

		/// <summary>An operation of the user's other than a transfer, started: its confirmation may be asked for until it ends.</summary>
		public void Started(Guid id, string wmid) => _operations[id] = new Operation { Wmid = wmid };

		public void Ended(Guid id) => _operations.Remove(id);

		/// <summary>The phone each started transfer to a phone was sent to.</summary>
		[JsonIgnore]
		public Dictionary<Guid, string> Phones { get; } = new Dictionary<Guid, string>();

		/// <summary>The currencies a bank card given by its number is taken in, each with the purse types it pays into and its limits.</summary>
		public List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel> CardCurrencies { get; set; } = new List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>();

		/// <summary>How money leaves a purse for a crypto address: the fee and amount limits, the address's form.</summary>
		public TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel CryptoWithdraw { get; set; } = new TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel();

		/// <summary>The crypto addresses each user saved for a purse.</summary>
		[JsonIgnore]
		public List<(string Purse, TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel Address)> CryptoAddresses { get; } = new List<(string, TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel)>();

		/// <summary>Merchants' payment requests by their session id; a paid or cancelled one is gone.</summary>
		public List<TalvoTorWebModelsWmMerchantPaymentDetailsModel> MerchantPayments { get; set; } = new List<TalvoTorWebModelsWmMerchantPaymentDetailsModel>();

		/// <summary>The merchant session each started merchant payment pays.</summary>
		[JsonIgnore]
		public Dictionary<Guid, string> MerchantOperations { get; } = new Dictionary<Guid, string>();
	}
}
