// The server stand-in's state for the shell's jobs.
using System;
using System.Collections.Generic;
using DraleNo.OAuth.Domain;
using IO.Swagger.Model;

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

		/// <summary>A sign-in by password that waits for the user's second factor: an operation that confirms like a transfer.</summary>
		public Guid StartLogin(User user)
		{
			var id = Guid.NewGuid();
			_operations[id] = new Operation { Wmid = user.Wmid, Notes = "login" };
			return id;
		}

		/// <summary>The user of a sign-in waiting for its second factor; refused as unsigned for any other operation.</summary>
		public User LoginUser(Guid id) =>
			_operations.TryGetValue(id, out var op) && op.Notes == "login" ? FindUser(op.Wmid) : throw new Refusal(401, "Sign-in required");

		/// <summary>The confirmed sign-in: the user's new session.</summary>
		public TalvoTorWebModelsLoginTokensResult CompleteLogin(Guid id)
		{
			var user = LoginUser(id);
			_operations.Remove(id);
			return NewTokens(user.Wmid);
		}

		/// <summary>The sign-in site's authorization codes: the user and the challenge the code was asked with.</summary>
		readonly Dictionary<string, (string Wmid, string Challenge)> _codes = new Dictionary<string, (string, string)>();

		public string NewOAuthCode(string wmid, string challenge)
		{
			var code = Guid.NewGuid().ToString("N");
			_codes[code] = (wmid, challenge);
			return code;
		}

		/// <summary>The code's user, once, when the verifier answers its S256 challenge; else null.</summary>
		public string TakeOAuthCode(string code, string verifier)
		{
			if (code == null || !_codes.Remove(code, out var c) || verifier == null)
				return null;
			return new CodeChallenge(c.Challenge, CodeChallengeMethod.S256).Apply(CodeVerifier.Parse(verifier)) ? c.Wmid : null;
		}

		/// <summary>A site's request to sign in with an account: the application, its site, where the site goes on, and who authorized it.</summary>
		public class AppAuth
		{
			public string App { get; set; }
			public string Site { get; set; }
			public string ReturnUrl { get; set; }
			public string AuthorizedBy { get; set; }
		}

		/// <summary>Sites' sign-in requests by id, as their links name them.</summary>
		public Dictionary<string, AppAuth> AppAuths { get; set; } = new Dictionary<string, AppAuth>();

		/// <summary>A request not yet authorized; refused once it is.</summary>
		public AppAuth AppAuthRequest(string id) =>
			AppAuths.TryGetValue(id ?? "", out var r) && r.AuthorizedBy == null ? r : throw new Refusal(404, "No such sign-in request");

		/// <summary>Each user's request (by WMID) to cancel the service.</summary>
		public Dictionary<string, TalvoTorWebModelsServiceCancellationCurrentRequestModel> ServiceCancellations { get; set; } =
			new Dictionary<string, TalvoTorWebModelsServiceCancellationCurrentRequestModel>();

		public Guid StartServiceCancellation(User user)
		{
			var id = Guid.NewGuid();
			_operations[id] = new Operation { Wmid = user.Wmid, Notes = "serviceCancellation" };
			return id;
		}

		public void CompleteServiceCancellation(User user, Guid id)
		{
			if (GetOperation(user, id).Notes != "serviceCancellation")
				throw new Refusal(404, "No such operation");
			_operations.Remove(id);
			ServiceCancellations[user.Wmid] = new TalvoTorWebModelsServiceCancellationCurrentRequestModel { Id = id, Created = DateTime.UtcNow };
		}

		/// <summary>A smart lock: the code its QR code carries and who opened it, when and where.</summary>
		public class SmartLock
		{
			public int Id { get; set; }
			public string Code { get; set; }
			public List<LockOpening> Openings { get; set; } = new List<LockOpening>();
		}

		public class LockOpening
		{
			public string Wmid { get; set; }
			public DateTime Date { get; set; }
			public double Lat { get; set; }
			public double Lon { get; set; }
		}

		public List<SmartLock> SmartLocks { get; set; } = new List<SmartLock>();

		/// <summary>The classic keys the service holds, by WMID (the key files' keys).</summary>
		public Dictionary<string, string> ClassicKeys { get; set; } = new Dictionary<string, string>();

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
