// The server stand-in's state for the shell's jobs.
using System;
using System.Collections.Generic;

namespace TelleTix.ServerStandIn
{
	public partial class Store
	{
		/// <summary>The applications each user (by WMID) paired the account with through a co-app link.</summary>
		public Dictionary<string, List<string>> CoApps { get; set; } = new Dictionary<string, List<string>>();

		/// <summary>Starts pairing the user with an application: an operation that confirms like a transfer.</summary>
		public Guid StartCoApp(User user, string app)
		{
			var id = Guid.NewGuid();
			_operations[id] = new Operation { Wmid = user.Wmid, Notes = app };
			return id;
		}

		public string CompleteCoApp(User user, Guid id)
		{
			var app = GetOperation(user, id).Notes;
			_operations.Remove(id);
			if (!CoApps.TryGetValue(user.Wmid, out var apps))
				CoApps[user.Wmid] = apps = new List<string>();
			apps.Add(app);
			return app;
		}
	}
}
