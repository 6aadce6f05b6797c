// Stands in for the back end's routes of the contacts and chat jobs: a contact's financial
// relationship, common contacts and the links shared in a chat, authorization and location
// requests (messages the receiver answers) and quotes kept with their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static readonly Regex UrlPattern = new Regex(@"https?://[^\s<>""]+");

		static partial void Contacts()
		{
			// The transfers between the user and a contact, each way, in WMZ at the data file's rates
			Get("/caldetor/financialRelationship/{wmid}", c =>
			{
				var all = c.Store.History(c.User).Where(t => t.CorrWmid == Known(c, c["wmid"]).Wmid).ToList();
				TalvoTorWebModelsCaldeTorTransationsStatsModel Stats(bool income)
				{
					var ts = all.Where(t => t.IsIncome == income).ToList();
					return new TalvoTorWebModelsCaldeTorTransationsStatsModel
					{
						Count = ts.Count, Currency = "WMZ", DateFirst = ts.Min(t => (DateTime?)t.CreateDate), DateLast = ts.Max(t => (DateTime?)t.CreateDate),
						Amount = ts.Sum(t => t.Amount * (decimal)(t.Purse[0] == 'Z' ? 1 : c.Store.Rate(t.Purse.Substring(0, 1), "Z"))),
					};
				}
				return new TalvoTorWebModelsCaldeTorFinancialRelationshipModel { Inbound = Stats(true), Outbound = Stats(false) };
			});
			Get("/commonCorrespondent/{wmid}", c => Known(c, c["wmid"]).Correspondents.Keys.Where(c.User.Correspondents.ContainsKey).ToList());

			// The links in the messages of a chat, newest first, a page before a date; one message's first link
			Get("/chatLinks/links/{wmid}/{todate}", c =>
			{
				var links = c.Store.Chat(c.User, c["wmid"]).Reverse().SelectMany(Links).Where(l => l.MessageDate < c.Date("todate")).ToList();
				return new TalvoTorWebModelsMessagesChatLinksModel { Items = links.Take(20).ToList(), HasMore = links.Count > 20 };
			});
			Get("/chatLinks/link/{msgid}", c => c.Store.MessagesOf(c.User).Where(m => m.Id == c.Long("msgid"))
				.SelectMany(Links).FirstOrDefault() ?? throw new Refusal(404, "No link in the message"));

			// An authorization request is a message to the WMID; its receiver accepts (granting it) or rejects it once
			Post("/authRequests/create", c =>
			{
				var to = Known(c, c.Body<TalvoTorWebModelsAuthRequestsAuthorizationRequestModel>().Wmid);
				return new TalvoTorWebModelsCreateResult(Send(c, to.Wmid, Store.AuthRequestSubject, Store.AuthRequestSubject).Id);
			});
			Post("/authRequests/accept/{id}", c =>
			{
				// Accepting grants what the request asks: its subject is the plain authorization request's,
				// which asks every permission, as the app reads it; the contact form's switches set since the
				// request came (saved beside the accept, which may reach here first) stay as the user set them.
				var request = Answer(c, Store.AuthRequestSubject);
				var from = request.From;
				if (!c.User.Permissions.TryGetValue(from, out var p))
					c.User.Permissions[from] = p = new TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions();
				var kept = c.User.PermissionsSet.TryGetValue(from, out var set) && set >= request.Date ? Switches : 0;
				p.Permissions = (TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions.PermissionsEnum)
					((int)Api.Portable.Core.UserPermissions.All & ~kept | (int)p.Permissions & kept);
				return null;
			});
			Post("/authRequests/reject/{id}", c => { Answer(c, Store.AuthRequestSubject); return null; });

			// A location request is a message; the location sent (on its own or in answer) or the refusal (with no coordinates) is one back
			Post("/wmCheckIn/create", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmCheckInLocationRequestModel>();
				return new TalvoTorWebModelsCreateResult(Send(c, Known(c, m.Wmid).Wmid, "Where are you?", "quaritro:geo?action=where&kind=" + m.Kind).Id);
			});
			Post("/wmCheckIn/sendLocation", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmCheckInSendLocationModel>();
				return new TalvoTorWebModelsCreateResult(Location(c, Known(c, m.Wmid).Wmid, m.Point, m.Address));
			});
			Post("/wmCheckIn/accept/{id}", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmCheckInAcceptRequestModel>();
				return new TalvoTorWebModelsCreateResult(Location(c, Answer(c, "quaritro:geo?action=where").From, m.Point, m.Address));
			});
			Post("/wmCheckIn/reject/{id}", c =>
			{
				var request = Answer(c, "quaritro:geo?action=where");
				return new TalvoTorWebModelsCreateResult(Send(c, request.From, "Location request declined", "quaritro:geo?action=reject&id=" + request.Id + "&lat=&long=").Id);
			});
		}

		static Store.Message Send(Call c, string to, string text, string subject)
		{
			var msg = new Store.Message { Id = c.Store.NextId(), From = c.User.Wmid, To = to, Text = text, Subject = subject, Date = DateTime.UtcNow };
			c.Store.Messages.Add(msg);
			return msg;
		}

		static long Location(Call c, string to, TalvoTorWebModelsWmCheckInCheckPoint p, string address) =>
			Send(c, to, FormattableString.Invariant($"{address}\nhttps://maps.google.com/?q={p?.Latitude},{p?.Longitude}").Trim(),
				FormattableString.Invariant($"quaritro:geo?action=here&lat={p?.Latitude}&long={p?.Longitude}")).Id;

		/// <summary>Marks the request message {id} to the user answered; refused when it is not one or was answered before.</summary>
		static Store.Message Answer(Call c, string subject)
		{
			var request = c.Store.Messages.FirstOrDefault(m => m.Id == c.Long("id") && m.To == c.User.Wmid && m.Subject?.StartsWith(subject) == true)
				?? throw new Refusal(404, "No such request");
			if (!c.Store.Answered.Add(request.Id))
				throw new Refusal(400, "The request has been answered");
			return request;
		}

		static IEnumerable<TalvoTorWebModelsMessagesChatLinkModel> Links(Store.Message m) => UrlPattern.Matches(m.Text ?? "").Select(u => new TalvoTorWebModelsMessagesChatLinkModel
		{
			Id = m.Id * 100 + u.Index, MessageId = m.Id, MessageDate = m.Date, UrlStartIndex = u.Index, Url = u.Value,
			SenderWmid = m.From, ReceiverWmid = m.To,
		});

		/// <summary>
		/// A message sent with a quote starts with the quoted text in &lt;q&gt;&lt;/q&gt;; its subject
		/// names the quoted message and its author, and the quote's length and hash, as the app reads them.
		/// </summary>
		static void Quote(Call c, Store.Message msg, TalvoTorWebModelsMessagesCreateModel m)
		{
			if (m.QuoteId == 0 || m.QuoteText == null)
				return;
			var quote = $"<q>{m.QuoteText}</q>";
			var hash = BitConverter.ToInt32(MD5.HashData(Encoding.UTF8.GetBytes(quote)), 0);
			msg.Text = quote + "\n" + msg.Text;
			msg.Subject = $"quaritro:quote?id={m.QuoteId}&l={quote.Length}&h={hash}&w={c.Store.Messages.FirstOrDefault(x => x.Id == m.QuoteId)?.From}";
		}
	}
}
