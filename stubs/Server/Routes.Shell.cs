// The server stand-in's routes for the shell's jobs (login, security, profile, correspondents).
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Shell()
		{
			// The account's security checks, read from what the user has set up.
			Get("/securityState", c =>
			{
				var mail = c.User.EmailNotifications;
				TalvoTorWebModelsSecurityStateItem Check(string label, bool ok, string fix) => new TalvoTorWebModelsSecurityStateItem { Label = label, IsOk = ok, HowToFix = ok ? null : fix };
				return new TalvoTorWebModelsSecurityState
				{
					Items = new List<TalvoTorWebModelsSecurityStateItem>
					{
						Check("E-mail for alerts", !string.IsNullOrEmpty(mail.Email), "Set an e-mail address for alerts"),
						Check("Sign-in alerts", mail.LoginSuccess && mail.LoginFailedAttempt, "Turn on e-mail alerts on sign-in"),
						Check("Photo ID", c.User.Passport.PhotoId, "Upload a photo of yourself holding your ID"),
					},
				};
			});
		}
	}
}
