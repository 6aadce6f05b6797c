// Stands in for the TelleTix back end's data of the contacts and chat jobs: which request messages
// (authorization, location) their receiver has answered, and the general contact group every user has.
using System;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The subject of an authorization request message, as the app reads it.</summary>
		public const string AuthRequestSubject = "Authorization request";

		/// <summary>The ids of the request messages their receiver accepted or rejected; these are no longer active.</summary>
		public HashSet<long> Answered { get; set; } = new HashSet<long>();

		/// <summary>The user's contact groups; every user has a general one, which cannot be deleted.</summary>
		public List<TalvoTorWebModelsCorrespondentGroupGroup> GroupsOf(User user)
		{
			if (user.Groups.Count == 0)
				user.Groups.Add(new TalvoTorWebModelsCorrespondentGroupGroup { Id = Guid.NewGuid(), Name = "General", CanDelete = false, Expanded = true, Wmids = new List<string>() });
			return user.Groups;
		}
	}
}
