// Stands in for the TelleTix back end's data of the contacts and chat jobs: which request messages
// (authorization, location) their receiver has answered.
using System.Collections.Generic;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The subject of an authorization request message, as the app reads it.</summary>
		public const string AuthRequestSubject = "Authorization request";

		/// <summary>The ids of the request messages their receiver accepted or rejected; these are no longer active.</summary>
		public HashSet<long> Answered { get; set; } = new HashSet<long>();
	}
}
