// The server stand-in's routes for the shell's jobs (login, security, profile, correspondents).
using System;
using System.Collections.Generic;
using System.Web;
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

			// Pairing with another application from its link (quaritro://app2appinit?app=NAME), confirmed by the user.
			Get("/coApp/{uri}", c =>
			{
				var app = HttpUtility.ParseQueryString(new Uri(Uri.UnescapeDataString(c["uri"])).Query)["app"] ?? throw new Refusal(400, "No application in the link");
				return new TalvoTorWebModelsCoAppCoAppAuthDetailsModel
				{
					OperationId = c.Store.StartCoApp(c.User, app),
					ConfirmationMethods = TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum.NUMBER_128,
					Items = new List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> { new TalvoTorWebModelsAppAuthAuthDetailsItemModel { Name = "Application", Value = app } },
				};
			});
			Put("/coApp/complete/{operationId}", c => { c.Store.CompleteCoApp(c.User, c.Guid("operationId")); return new TalvoTorWebModelsCoAppCoAppPairingResult(); });
		}
	}
}
