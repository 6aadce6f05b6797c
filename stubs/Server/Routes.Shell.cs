// The server stand-in's routes for the shell's jobs (login, security, profile, correspondents).
using System;
using System.Collections.Generic;
using System.Web;
using IO.Swagger.Model;
using Microsoft.AspNetCore.Http;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		/// <summary>The sign-in site's session cookie (a session's token), as the app names it.</summary>
		public const string SiteCookie = "WmLogin-RA1";

		static partial void Shell()
		{
			// The sign-in site's web login (LoginViewModel): a browser signed in to the site (its
			// session cookie) goes back to the app's address with a code, which the app trades with
			// the verifier of its challenge for tokens; a token tells its WMID.
			Get("/oauth/authorize", c =>
			{
				var session = c.Store.SessionOfToken(c.Request.Cookies[SiteCookie]);
				return Results.Redirect(c["redirect_uri"] + (session == null ? "?error=access_denied" : "?code=" + c.Store.NewOAuthCode(session.Wmid, c["code_challenge"])));
			}, true);
			Post("/oauth/api/v1/tokens", c =>
			{
				var form = c.Form();
				var wmid = form["grant_type"] == "authorization_code" ? c.Store.TakeOAuthCode(form["code"], form["code_verifier"]) : null;
				if (wmid == null)
					return Results.Json(new Dictionary<string, string> { ["error"] = "invalid_grant" }, statusCode: 400);
				var t = c.Store.NewTokens(wmid);
				return Results.Json(new Dictionary<string, string> { ["access_token"] = t.Token, ["refresh_token"] = t.RefreshToken });
			}, true);
			Get("/oauth/api/v1/tokens/{token}", c => Results.Json(new Dictionary<string, string> { ["wmid"] = c.Store.SessionOfToken(c["token"])?.Wmid }), true);

			// A sign-in by password confirmed with its second factor (LoginConfirmation) gets its tokens.
			Post("/login/confirm/{operationId}", c =>
			{
				var t = c.Store.CompleteLogin(c.Guid("operationId"));
				return new TalvoTorWebModelsLoginLoginResult { Wmid = c.Store.SessionOfToken(t.Token).Wmid, Token = t.Token, RefreshToken = t.RefreshToken };
			}, true);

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
