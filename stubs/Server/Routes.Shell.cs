// The server stand-in's routes for the shell's jobs (login, security, profile, correspondents,
// app authorization, service cancellation, smart locks).
using System;
using System.Collections.Generic;
using System.Linq;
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
			// A browser not signed in gets the site's sign-in page, which comes back here signed in.
			Get("/oauth/authorize", c =>
			{
				var session = c.Store.SessionOfToken(c.Request.Cookies[SiteCookie]);
				if (session == null)
					return SignInPage(c.Request.Path + c.Request.QueryString, null, null);
				return Results.Redirect(c["redirect_uri"] + "?code=" + c.Store.NewOAuthCode(session.Wmid, c["code_challenge"]));
			}, true);
			Post("/oauth/signin", c =>
			{
				var form = c.Form();
				string back = form["return"];
				if (!back.StartsWith("/oauth/authorize?"))
					throw new Refusal(400, "No page to go back to");
				Store.User user;
				try { user = c.Store.SignIn(form["login"], form["password"]).First(); }
				catch (Refusal r) { return SignInPage(back, r.Message, form["login"]); }
				c.Request.HttpContext.Response.Cookies.Append(SiteCookie, c.Store.NewTokens(user.Wmid).Token);
				return Results.Redirect(back);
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
			// Signing out revokes the token (the access or the refresh token): its session ends.
			Delete("/oauth/api/v1/tokens/{token}", c => { c.Store.Sessions.RemoveAll(x => x.Token == c["token"] || x.RefreshToken == c["token"]); return null; }, true);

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

			// A site's request to sign in to it with the account (its link or QR code names the request), authorized once
			Get("/appAuth/{id}", c =>
			{
				var r = c.Store.AppAuthRequest(c["id"]);
				return new TalvoTorWebModelsAppAuthAppAuthDetailsModel
				{
					ReturnUrl = r.ReturnUrl,
					Items = new List<TalvoTorWebModelsAppAuthAuthDetailsItemModel>
					{
						new TalvoTorWebModelsAppAuthAuthDetailsItemModel { Name = "Application", Value = r.App },
						new TalvoTorWebModelsAppAuthAuthDetailsItemModel { Name = "Site", Value = r.Site, Url = r.Site },
					},
				};
			});
			Put("/appAuth/complete/{id}", c => { c.Store.AppAuthRequest(c["id"]).AuthorizedBy = c.User.Wmid; return null; });
			// A merchant's payment request named by the site's link (gid) is the one of that session id.
			Get("/wmMerchant/gid/{gid}", c => MerchantPayment(c, c["gid"]));

			// Service cancellation: one request a user, confirmed like a transfer
			Get("/serviceCancellation/details", c =>
			{
				c.Store.ServiceCancellations.TryGetValue(c.User.Wmid, out var current);
				var money = c.User.Purses.Any(p => p.Amount != 0);
				return new TalvoTorWebModelsServiceCancellationDetailsModel
				{
					CurrentRequest = current, Wmids = new List<string> { c.User.Wmid }, HasMoneyOnPurses = money, CanCreateRequest = current == null,
					AlertHtml = current != null ? $"Your request of {current.Created:yyyy-MM-dd} to cancel the service is being handled."
						: "The service ends for your WMID once the request is handled." + (money ? " <b>Your purses still hold money</b>: spend or withdraw it first." : ""),
				};
			});
			Post("/serviceCancellation/initiate", c =>
			{
				if (c.Store.ServiceCancellations.ContainsKey(c.User.Wmid))
					throw new Refusal(400, "A request to cancel the service is already made");
				return Started(c.Store.StartServiceCancellation(c.User));
			});
			Put("/serviceCancellation/complete/{operationId}", c => { c.Store.CompleteServiceCancellation(c.User, c.Guid("operationId")); return null; });

			// A smart lock opens for its QR code's code; the opening is recorded
			Post("/smartlock/callback", c =>
			{
				var m = c.Body<TalvoTorWebModelsSmartlockCallbackModel>();
				var l = c.Store.SmartLocks.FirstOrDefault(x => x.Id == m.LockId) ?? throw new Refusal(404, "No such lock");
				if (l.Code != m.Code)
					throw new Refusal(400, "Wrong code");
				l.Openings.Add(new Store.LockOpening { Wmid = c.User.Wmid, Date = DateTime.UtcNow, Lat = m.Lat, Lon = m.Lon });
				return null;
			});

			// Sign-in with a classic key: the WMID and a guid signed with the key the service holds for it
			Post("/login/classicSignLogin", c =>
			{
				var m = c.Body<TalvoTorWebModelsLoginClassicSignLoginModel>();
				if (!c.Store.ClassicKeys.TryGetValue(m.Wmid ?? "", out var key) || !Signed(key, $"{m.Wmid}:{m.Guid:N}", m.Sign))
					throw new Refusal(400, "Invalid key or signature");
				var t = c.Store.NewTokens(m.Wmid);
				return new TalvoTorWebModelsLoginLoginResult { Wmid = m.Wmid, Token = t.Token, RefreshToken = t.RefreshToken };
			}, true);
		}

		/// <summary>The sign-in site's page: login and password, sent to come back to the address it was asked at.</summary>
		static IResult SignInPage(string back, string message, string login) => Results.Content(
			"<html><body><h1>Sign in</h1>" + (message == null ? "" : "<p>" + HttpUtility.HtmlEncode(message) + "</p>")
			+ "<form method=\"post\" action=\"/oauth/signin\"><input type=\"hidden\" name=\"return\" value=\"" + HttpUtility.HtmlAttributeEncode(back) + "\">"
			+ "<input name=\"login\" value=\"" + HttpUtility.HtmlAttributeEncode(login) + "\" placeholder=\"Login\"><input type=\"password\" name=\"password\" placeholder=\"Password\">"
			+ "<button type=\"submit\">Sign in</button></form></body></html>", "text/html");

		/// <summary>Whether the signature is the classic key's signer's (DorvaTo.Cryptography's stand-in: HMAC-SHA256 under the key, lower-case hex).</summary>
		static bool Signed(string key, string text, string sign) =>
			sign != null && Convert.ToHexString(new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.UTF8.GetBytes(key)).ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Equals(sign, StringComparison.OrdinalIgnoreCase);
	}
}
