/*
 * Holds the string tokens that name app link types, and a telepay-specific reading of such a link.
 * AppSchemeHelper builds links from the AppSchemeTypes constants. TelepaySchemeData first passes
 * the whole link string to its AppSchemeData base. It then parses the link again with Uri, sets
 * Type, turns the decoded query into Parameters and adds the link's host, as read by the base
 * GetHost, under "contractorId".
 */
using System;
using System.Net;
using App.Core.AppScheme;
using App.Utils.Extensions;

namespace TelleTix.Core.AppScheme
{
    /// <summary>
    /// The values are the tokens that appear in links, mostly lowercase. ContactByWmidInHost is
    /// camel-case, and WmDebtTender's value is "debt_tender", which is what GetWmDebtTenderLink
    /// emits.
    /// </summary>
    public class AppSchemeTypes
    {
        public const string Unknown = "unknown";
        public const string Wmid = "wmid";
        public const string User = "user";
        public const string Purse = "purse";
        public const string Trans = "trans";
        public const string Payto = "payto";
        public const string Telepay = "telepay";
        public const string TelepayRoot = "telepayroot";
        public const string TelepayCategory = "telepaycategory";
        public const string Scan = "scan";
        public const string Transfermenu = "transfermenu";
        public const string Chats = "chats";
        public const string Chat = "chat";
        public const string Ops = "ops";
        public const string Op = "op";
        public const string Invoices = "invoices";
        public const string Invoice = "invoice";
        public const string IssueInvoice = "issueinvoice";
        public const string Me = "me";
        public const string Contacts = "contacts";
        public const string Contact = "contact";
        public const string ContactByWmidInHost = "contactByWmidInHost";
        public const string Paymer = "paymer";
        public const string Video = "video";
        public const string Pos = "pos";
        public const string PayAtPos = "payatpos";
        public const string Share = "share";
        public const string Events = "events";
        public const string AuthReq = "authreq";
        public const string AuthReqs = "authreqs";
        public const string PermissionRequests = "prmreqs";
        public const string PermissionRequest = "prmreq";
        public const string Message = "message";
        public const string Messages = "messages";
        public const string QrToken = "qrtoken";
        public const string QrCodeAuth = "qrcodeauth";
        public const string Lmi = "lmi";
        public const string Coupons = "coupons";
        public const string MyCoupons = "mycoupons";
        public const string Market = "market";
        public const string MarketHistory = "markethistory";
        public const string WidgetSettings = "widgetsettings";
        public const string App2AppInit = "app2appinit";
        public const string TelsaNex = "telsanex";
        public const string FormalPassport = "formalpassport";
        public const string PhotoId = "photoid";
        public const string WmDebtTender = "debt_tender";
    }

    public class TelepaySchemeData : AppSchemeData
    {
        /// <summary>
        /// Same text as AppSchemeTypes.Telepay, but kept as a separate constant.
        /// </summary>
        public const string SchemeName = "telepay";

        public TelepaySchemeData(string data) : base(data)
        {
            // The Uri constructor throws on a relative or malformed string, so a bad link fails
            // construction here, after the base constructor has already run.
            var u = new Uri(data);
            Type = SchemeName;
            // Uri.Query keeps its leading "?", and the whole query is URL-decoded before
            // ParseQueryString sees it.
            var parameters = WebUtility.UrlDecode(u.Query).ParseQueryString();
            parameters.Add("contractorId", GetHost(u));
            // Parameters is replaced by this new collection, which includes the added
            // contractorId.
            Parameters = parameters;
        }
    }
}
