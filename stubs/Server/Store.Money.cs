// Stands in for the TelleTix back end's data: what the money jobs keep beside the common store.
using System;
using System.Collections.Generic;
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
	}
}
