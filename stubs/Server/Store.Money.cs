// Stands in for the TelleTix back end's data: what the money jobs keep beside the common store.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The phone each started transfer to a phone was sent to.</summary>
		[JsonIgnore]
		public Dictionary<Guid, string> Phones { get; } = new Dictionary<Guid, string>();
	}
}
