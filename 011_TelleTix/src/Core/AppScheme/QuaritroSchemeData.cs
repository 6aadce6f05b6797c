/*
 * Parses a "quaritro" link into a route type and a parameter map. The type is the lower-cased
 * host: an empty host gives "unknown" and a twelve-digit host gives contactByWmidInHost.
 * Parameters start from the query string. Most types then add the path, trimmed of slashes, under
 * a type-specific name, while some types are renamed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using App.Core.AppScheme;
using App.Utils.Extensions;

namespace TelleTix.Core.AppScheme
{
	public class QuaritroSchemeData : AppSchemeData
	{
		public const string SchemeName = "quaritro";

		public QuaritroSchemeData(string data) : base(data)
		{
			// A relative or malformed string makes Uri throw UriFormatException.
			var uri = new Uri(data);

			string type = GetType(uri);
			string query = uri.Query;
			Dictionary<string, string> parameters = query.ParseQueryString();

			switch (type)
			{
				case "chat":
					string wmid = uri.LocalPath.Trim('/');
					parameters.Add("wmid", wmid);
					break;
				case "op":
					string operationId = uri.LocalPath.Trim('/');
					parameters.Add("operationId", operationId);
					break;
				case "debt_tender":
					string id = uri.LocalPath.Trim('/');
					parameters.Add("id", id);
					break;
				case "authreq":
				case "prmreq":
					type = "message";
					string prmreqId = uri.LocalPath.Trim('/');
					parameters.Add("id", prmreqId);
					break;
				case "prmreqs":
				case "authreqs":
				case "messages":
					type = "chats";
					break;
				case "invoice":
					string invoiceId = uri.LocalPath.Trim('/');
					parameters.Add("invoiceId", invoiceId);
					break;
				case "invoices":
					// Only a "new" path, in any case, turns this into issueinvoice; other paths
					// keep "invoices" and add nothing.
					if (uri.LocalPath.Trim('/').Equals("new", StringComparison.OrdinalIgnoreCase))
						type = "issueinvoice";
					break;
				case "events":
					string eventId = uri.LocalPath.Trim('/');
					// With no path the type stays "events" and no eventId is added.
					if (string.IsNullOrEmpty(eventId))
						break;
					parameters.Add("eventId", eventId);
					break;
				case "contact":
					string contactId = uri.LocalPath.Trim('/');
					parameters.Add("wmid", contactId);
					break;
				case "contactByWmidInHost":
					string wmid2 = GetHost(uri);
					parameters.Add("wmid", wmid2);
					break;
				case "video":
					string roomId = uri.LocalPath.Trim('/');
					parameters.Add("roomId", roomId);
					break;
				case "purse":
					string purse = uri.LocalPath.Trim('/');
					parameters.Add("purse", purse);
					break;
				case "payatpos":
				case "pos":
					// The query is HTML-decoded before parsing, so an encoded "&amp;" separator
					// still splits parameters; the earlier parse is discarded.
					parameters = WebUtility.HtmlDecode(query).ParseQueryString();
					break;
				case "telepay":
					// An empty path gives telepayroot. For telepay/payment/77 the last segment
					// becomes contractorId "77", and a bare "payment" path gives contractorId
					// "payment".
					string path = uri.LocalPath.Trim('/');
					if (string.IsNullOrEmpty(path))
					{
						type = "telepayroot";
					}
					else if (path.StartsWith("payment", StringComparison.OrdinalIgnoreCase))
					{
						var c = path.Split('/').LastOrDefault();
						if (c != null)
							parameters.Add("contractorId", c);
					}
					break;
				default:
					break;
			}

			Type = type;
			Parameters = parameters;
		}

		private static string GetType(Uri uri)
		{
			string str = GetHost(uri)?.ToLowerInvariant();

			if (string.IsNullOrEmpty(str))
				return "unknown";

			// Exactly twelve digits are needed; an eleven- or thirteen-digit host stays the type
			// as it is.
			if (Regex.IsMatch(str, @"^\d{12}$"))
				return "contactByWmidInHost";

			return str;
		}
	}
}
