// Stands in for the TelleTix back end's data of the credit jobs: the credit operations started
// (a credit line offered, a loan asked for, a loan taken automatically) and the codes sent to
// confirm them.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>A credit operation waiting for its code: who started it, the code sent, and what it does once confirmed.</summary>
		public class DebtOperation
		{
			public Guid Id { get; set; }
			public string Wmid { get; set; }
			public string Code { get; set; }
			public Action<Call> Done { get; set; }
		}

		[JsonIgnore]
		public List<DebtOperation> DebtOperations { get; } = new List<DebtOperation>();
	}
}
