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
