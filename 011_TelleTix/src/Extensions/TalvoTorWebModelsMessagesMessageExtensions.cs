/*
 * Interprets chat messages whose subject carries a marker: quotes, forwards, edits, deletions,
 * video invites, file links, permission requests and location check-ins. It also builds the
 * one-line previews shown in chat lists. Subjects are matched by prefix, some after URL decoding.
 * Quote and forward subjects are parsed as URIs whose query gives an id, a length and a hash, and
 * QuoteDetails and ForwardDetails check that hash against the body. Parsing failures are logged
 * and turned into null, zero or Guid.Empty rather than rethrown, so callers test the result
 * instead of catching.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Api.Portable.Core;
using App;
using App.Utils.Extensions;
using Resx;
using IO.Swagger.Model;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;
using TelleTix.Core.Tracking;
using Xamarin.Forms;

// ReSharper disable InconsistentNaming

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsMessagesMessageExtensions
    {
        /// <summary>
        /// Prefixes are compared with StartsWith. The video, delete and edit markers are matched
        /// against the URL-decoded subject, and the permission, check-in, file and batch markers
        /// against the raw subject.
        /// </summary>
        public const string WmVideoInvitationSubjectMarker = "quaritro:videochat-invite?url=https://video.example/";
        /// <summary>
        /// AuthMsgSubjectMarker must equal the whole trimmed subject, while AuthMsgMarker only has
        /// to begin the body.
        /// </summary>
        public const string AuthMsgSubjectMarker = "Authorization request";
        public const string AuthMsgMarker = "Authorization request";
        public const string PermissionRequestSubjectMarker = "quaritro:permission-request?";
        public const string LinkButtonSubjectMarker = "quaritro:link-button=";
        public const string LinkButtonMentorSubjectMarker = "quaritro:mentor?";
        public const string LinkButtonDebtTenderSubjectMarker = "debt:contact-asks-to-open-credit-line?id=";
        public const string LinkButtonSubjectMarkerFix = "quaritro:link-button?text=";
        public const string CheckinLocationRequestPrefix = "quaritro:geo?action=where";
        public const string CheckinLocationPrefix= "quaritro:geo?action=here";
        public const string WmChatDeleteSubjectMarker = "quaritro:chat?action=delete";
        public const string EditSubjectMarker = "revision:";
        public const string WmFilesPrefix = "wmfs:";
        public const string CheckinLocationRequestRejectPrefix = "quaritro:geo?action=reject";
        /// <summary>
        /// A message can be edited only while less than one day has passed since SentDate.
        /// </summary>
        public static readonly TimeSpan AllowEditDepth = TimeSpan.FromDays(1);
        public const string BatchPrefix = "batch:";
        /// <summary>
        /// Exactly eight letters or digits; used by GetFileIdFromSubject to accept a file id.
        /// </summary>
        private const string FileIdPattern = "^[a-zA-Z0-9]{8}$";

        /// <summary>
        /// Only these exact lowercase tags are stripped; upper-case variants and any other markup
        /// stay in the text.
        /// </summary>
        private static readonly string[] Tags = {
            "<b>", "</b>", "<i>", "</i>", "<s>", "</s>", "<u>", "</u>", "<q>", "</q>"
        };

        public static string GetTextWithoutTags(this string x)
        {
            if (string.IsNullOrEmpty(x))
                return x;
            return Tags.Aggregate(x, (current, tag) => current.Replace(tag, ""));
        }

        /// <summary>
        /// Subject carries quaritro:quote with the quote's length and hash. The body must begin with
        /// exactly that many characters forming "&lt;q&gt;...&lt;/q&gt;", whose hash must match. On
        /// any mismatch or exception it returns null.
        /// </summary>
        public static QuoteDetails GetQuoteDetails(this TalvoTorWebModelsMessagesMessage m)
        {
            try
            {
                var quote = GetQuoteDetails(m.Subject);
                var text = m.HtmlUnsafeText;
                // Example: for subject quaritro:quote?id=5&l=12&h=<hash> and body "<q>hello</q>
                // reply", the first 12 characters "<q>hello</q>" are hashed. QuoteText becomes the
                // 5 characters between the tags ("hello") and MessageText the trimmed rest
                // ("reply"). A null body throws here once a quote is parsed and ends in the catch.
                if (quote != null && text.Length >= quote.Length)
                {
                    var quoteText = text.Substring(0, quote.Length);
                    if (quoteText.StartsWith("<q>") && quoteText.EndsWith("</q>") &&
                        quote.CheckHash(quoteText))
                    {
                        quote.MessageText = text.Substring(quote.Length).Trim();
                        quote.QuoteText = quoteText.Substring(3, quoteText.Length - 7);
                        return quote;
                    }
                } 
            }
            catch (Exception e)
            {
                // Reported to tracking as well as logged, unlike the string-level parsers, which
                // only log.
                Tracker.Report(e);
                Logger.Exception(m, e);
            }

            return null;
        }

        public static ForwardDetails GetForwardDetails(this TalvoTorWebModelsMessagesMessage m)
        {
            try
            {
                // Same subject rules as quotes, but the hash covers the entire body, so any change
                // to the text after forwarding makes this return null.
                var forward = GetForwardDetails(m.Subject);
                if (forward != null)
                {
                    // body can be empty - don't check one
                    if (forward.CheckHash(m.HtmlUnsafeText))
                        return forward;
                }
            }
            catch (Exception e)
            {
                Tracker.Report(e);
                Logger.Exception(m, e);
            }

            return null;
        }

        /// <summary>
        /// Get quote details from message 
        /// </summary>
        /// <param name="x">message</param>
        /// <returns>if success get QuoteDetails else null</returns>
        private static QuoteDetails GetQuoteDetails(this string x)
        {
            if (string.IsNullOrEmpty(x))
                return null;

            try
            {
                // Only absolute URIs with scheme "quaritro" and path "quote" qualify. id, l and h are
                // required and w is optional. Bad numbers throw, are logged and give null.
                if (Uri.TryCreate(x,UriKind.Absolute,out var url) &&
                    url.AbsolutePath.TrimStart('/') == "quote" &&
                    url.Scheme == "quaritro")
                {
                    // The whole query is URL-decoded before ParseQueryString sees it. w is read
                    // with GetValue because it may be absent, while a missing id, l or h yields
                    // null.
                    var parameters = WebUtility.UrlDecode(url.Query).ParseQueryString();
                    if (parameters.TryGetValue("id", out var id) &&
                        parameters.TryGetValue("l",out var length) &&
                        parameters.TryGetValue("h",out var hash))
                    {
                        return new QuoteDetails
                        {
                            Id = long.Parse(id),
                            Hash = int.Parse(hash),
                            Length = int.Parse(length),
                            SenderWmid = parameters.GetValue("w")
                        };
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Exception(x, e);
            }

            return null;
        }

        private static ForwardDetails GetForwardDetails(this string x)
        {
            if (string.IsNullOrEmpty(x))
                return null;

            try
            {
                // Same URI rules as quote subjects, but the path must be "forward".
                if (Uri.TryCreate(x, UriKind.Absolute, out var url) &&
                    url.AbsolutePath.TrimStart('/') == "forward" &&
                    url.Scheme == "quaritro")
                {
                    var parameters = WebUtility.UrlDecode(url.Query).ParseQueryString();
                    if (parameters.TryGetValue("id", out var id) &&
                        parameters.TryGetValue("l", out var length) &&
                        parameters.TryGetValue("h", out var hash))
                    {
                        return new ForwardDetails
                        {
                            Id = long.Parse(id),
                            Hash = int.Parse(hash),
                            Length = int.Parse(length),
                            SenderWmid = parameters.GetValue("w")
                        };
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Exception(x, e);
            }

            return null;
        }

        public static string GetTextWithoutTags(this TalvoTorWebModelsMessagesMessage x)
        {
            return x.HtmlUnsafeText.GetTextWithoutTags();
        }

        public static FormattedString GetDetailWithFiles(this TalvoTorWebModelsMessagesMessage m)
        {
            string fileDescription = null;
            
            // A file subject (wmfs: plus an 8-character id) turns the preview into a localized
            // type label such as image or video instead of the body.
            if (!string.IsNullOrEmpty(m.GetFileIdFromSubject()))
            {
                fileDescription = TryGetFileDescriptionFromSubject(m);
            }

            var stringFormatted = new FormattedString();

            var sb = new StringBuilder();
            
            // Video invites show a fixed invite text chosen by direction and ignore any file or
            // quote data.
            if (m.Subject.IsWmVideoInviteMessage())
            {
                sb.Append(m.IsIncome ? SR.Chat_Video_RoomInviteText : SR.Chat_Video_RoomInviteText_Outgoing);
            }
            else
            {
                var quoteDetails = m.GetQuoteDetails();
                if (quoteDetails != null)
                {
                    // A valid quote replaces any file label with the reply text alone, so the
                    // quoted part is left out of the preview.
                    fileDescription = quoteDetails.MessageText;
                }
                
                if (!m.IsIncome)
                    sb.Append(SR.Chat_Me + ": ");
                // Falls back to the body with formatting tags removed and line breaks turned into
                // spaces, so it fits on one line.
                sb.Append(fileDescription ?? m.GetTextWithoutTags().ReplaceAllNewLinesWithSpace());
            }

            stringFormatted.AddSpan(sb.ToString(), SpanStyle.ListItemDetails);
            return stringFormatted;
        }
        
        public static FormattedString GetDetailWithFiles(this MessageSendingQueueItem m)
        {
            var stringFormatted = new FormattedString();

            var sb = new StringBuilder();
            
            // Queued items are outgoing only, so the Me prefix is added without checking
            // direction.
            sb.Append(SR.Chat_Me + ": ");
            sb.Append(m.GetTextWithoutTags().ReplaceAllNewLinesWithSpace());

            stringFormatted.AddSpan(sb.ToString(), SpanStyle.ListItemDetails);
            return stringFormatted;
        }

        public static int GetEditedId(this string subject)
        {
            try
            {
                // Example: "revision:42" gives 42. A non-edit subject or a non-numeric id gives 0,
                // so 0 means no edit target.
                if (!subject.IsEditMessage())
                    return 0;
                return int.Parse(subject.Split(':')[1]);
            }
            catch (Exception ex)
            {
                Logger.Exception("Error parsing revision: Subject=" + subject, ex);
            }

            return 0;
        }

        public static bool IsEditable(this TalvoTorWebModelsMessagesMessage m)
        {
            // True only while the message's own flag allows editing and SentDate plus
            // AllowEditDepth is still later than UtcNow.
            return m.IsEditable && (m.SentDate.Add(AllowEditDepth) > DateTime.UtcNow);
        }

        public static bool IsUserInvisible(this TalvoTorWebModelsMessagesMessage m)
        {
            // Delete and edit notices are the subjects this treats as invisible; both are matched
            // after URL decoding.
            return m.Subject.IsWmMessageDeleteMessage() || m.Subject.IsEditMessage();
        }

        public static bool IsWmMessageDeleteMessage(this string subject)
        {
            if (string.IsNullOrEmpty(subject))
                return false;

            return WebUtility.UrlDecode(subject).StartsWith(WmChatDeleteSubjectMarker);
        }

        public static bool IsEditMessage(this string subject)
        {
            if (string.IsNullOrEmpty(subject))
                return false;

            return WebUtility.UrlDecode(subject).StartsWith(EditSubjectMarker);
        }

        private static string TryGetFileDescriptionFromSubject(TalvoTorWebModelsMessagesMessage m)
        {
            try
            {
                // new Uri throws when the subject is not an absolute URI. That is logged and null
                // returned, so the caller falls back to the body text.
                return GetFileNameFromQuery(new Uri(m.Subject));
            }
            catch (Exception e)
            {
                Logger.Exception(m, e);
            }

            return null;
        }
        
        public static string GetFileNameFromType(this string type)
        {
            if (!string.IsNullOrEmpty(type))
            {
                type = type.ToLowerInvariant();
                // Checked in the order image, video, audio on the lower-cased type, e.g.
                // "Image/PNG" gives Chat_Image. An empty type or no match gives Chat_File.
                if (type.Contains("image"))
                    return SR.Chat_Image;
                if (type.Contains("video"))
                    return SR.Chat_Video;
                if (type.Contains("audio"))
                    return SR.Chat_Audio;
            }
            return SR.Chat_File;
        }
        
        private static string GetFileNameFromQuery(Uri uri)
        {
            return uri.Query.ParseQueryString().TryGetValue("type", out var type) ? type.GetFileNameFromType() : SR.Chat_File;
        }

        public static bool IsWmVideoInviteMessage(this string subject)
        {
            return subject.GetWmVideoRoomId() != Guid.Empty;
        }

        public static Guid GetWmVideoRoomId(this string subject)
        {
            try
            {
                if (string.IsNullOrEmpty(subject))
                    return Guid.Empty;
                var decode = WebUtility.UrlDecode(subject);
                if (!decode.StartsWith(WmVideoInvitationSubjectMarker))
                    return Guid.Empty;
                // After the marker an optional "?id=" is skipped, and the next 32 characters must
                // parse as a Guid written as bare hex digits. A shorter or malformed remainder
                // throws, is logged and yields Guid.Empty.
                var substring = decode.Substring(WmVideoInvitationSubjectMarker.Length);
                if (substring.StartsWith("?id="))
                {
                    substring = substring.Substring("?id=".Length);
                }

                return new Guid(substring.Substring(0, 32));
            }
            catch (Exception e)
            {
                Logger.Exception(subject, e);
            }

            return Guid.Empty;
        }

        public static FormattedString GetListDetail(this TalvoTorWebModelsMessagesMessage m)
        {
            // The same preview as the plain-text branch of GetDetailWithFiles, without the file,
            // quote or video-invite handling.
            var stringFormatted = new FormattedString();

            var sb = new StringBuilder();
            
            if (!m.IsIncome)
                sb.Append(SR.Chat_Me + ": ");
            sb.Append(m.GetTextWithoutTags().ReplaceAllNewLinesWithSpace());

            stringFormatted.AddSpan(sb.ToString(), SpanStyle.ListItemDetails);
            return stringFormatted;
        }

        public static UserPermissions GetRequestedPermissions(this TalvoTorWebModelsMessagesMessage m)
        {
            // The old-style check runs first, so a body starting with the auth marker requests
            // UserPermissions.All whatever the subject says.
            if (m.IsOldStyleAuthMesasge())
                return UserPermissions.All;
            if (m.IsPermissionAuthMessage())
                return m.GetRequestedPermissionsFromSubject();

            return UserPermissions.None;
        }

        private static UserPermissions GetRequestedPermissionsFromSubject(this TalvoTorWebModelsMessagesMessage m)
        {
            if (!m.IsPermissionAuthMessage())
                return UserPermissions.None;

            // Each flag is found by a substring search on the text after the marker, e.g.
            // "i=1&m=0&p=1" gives Investments | Payments; parameter order does not matter.
            var s = m.Subject.Substring(PermissionRequestSubjectMarker.Length).Trim();
            return (s.Contains("i=1") ? UserPermissions.Investments : UserPermissions.None)
                   | (s.Contains("m=1") ? UserPermissions.Messages : UserPermissions.None)
                   | (s.Contains("p=1") ? UserPermissions.Payments : UserPermissions.None);
        }

        public static bool IsBatchMsg(this TalvoTorWebModelsMessagesMessage m)
        {
            return !string.IsNullOrEmpty(m.Subject) &&
                   m.Subject.StartsWith(BatchPrefix);
        }

        private static bool IsOldStyleAuthMesasge(this TalvoTorWebModelsMessagesMessage m)
        {
            return m.HtmlUnsafeText.StartsWith(AuthMsgMarker) ||
                   (!string.IsNullOrEmpty(m.Subject) && m.Subject.Trim() == AuthMsgSubjectMarker);
        }

        private static bool IsPermissionAuthMessage(this TalvoTorWebModelsMessagesMessage m)
        {
            return !string.IsNullOrEmpty(m.Subject) && m.Subject.StartsWith(PermissionRequestSubjectMarker);
        }

        public static bool IsCheckinLocationRequest(this TalvoTorWebModelsMessagesMessage m)
        {
            return !string.IsNullOrEmpty(m.Subject) && m.Subject.StartsWith(CheckinLocationRequestPrefix);
        }
        
        public static bool IsCheckinLocation(this TalvoTorWebModelsMessagesMessage m)
        {
            return !string.IsNullOrEmpty(m.Subject) && m.Subject.StartsWith(CheckinLocationPrefix);
        }
        
        private static readonly Regex Link = new Regex(FileIdPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static string GetFileIdFromSubject(this TalvoTorWebModelsMessagesMessage m)
        {
            try
            {
                if (!string.IsNullOrEmpty(m.Subject) && m.Subject.StartsWith(WmFilesPrefix))
                {
                    var id = m.Subject.Substring(WmFilesPrefix.Length).TrimStart('/').Substring(0, 8);
                    if (Link.IsMatch(id))
                        return id;
                }
            }
            catch
            {
            }

            return null;
        }

        public static bool IsEdited(this TalvoTorWebModelsMessagesMessage m)
        {
            // A nonzero EditId counts as edited, except on video invites.
            return m.EditId != 0 && !m.Subject.IsWmVideoInviteMessage();
        }

        public static bool IsCheckinLocationRequestReject(this TalvoTorWebModelsMessagesMessage m)
        {
            return !string.IsNullOrEmpty(m.Subject) && m.Subject.StartsWith(CheckinLocationRequestRejectPrefix);
        }

        public static TalvoTor.Api.Core.Checkin.LocationRequestType GetCheckinLocationRequestType(
            this TalvoTorWebModelsMessagesMessage m)
        {
            // Only kinds 0, 1 and 2 are mapped. A missing, non-numeric or other kind returns -1
            // cast to the enum.
            var unknown = (TalvoTor.Api.Core.Checkin.LocationRequestType) (-1);

            if (!int.TryParse(m.Subject.GetQueryStringParameter("kind"), out var kind))
                return unknown;

            switch (kind)
            {
                case 0:
                    return TalvoTor.Api.Core.Checkin.LocationRequestType.AddressOrPoint;
                case 1:
                    return TalvoTor.Api.Core.Checkin.LocationRequestType.CurrentLocation;
                case 2:
                    return TalvoTor.Api.Core.Checkin.LocationRequestType.Address;
            }

            return unknown;
        }

        public static bool IsAuthorized(this TalvoTorWebModelsMessagesMessage m, UserPermissions current)
        {
            var requested = m.GetRequestedPermissions();
            // Authorized unless some flag among investments, messages and payments is requested
            // but missing from current; extra flags in current do not matter.
            return !CorrAuthorizationLessThanRequired(current, requested);
        }

        private static bool CorrAuthorizationLessThanRequired(UserPermissions current, UserPermissions required)
        {
            // Each line is true when the flag is required but not held. Example: with current
            // Messages and required Messages | Payments, the payments line is true, so this
            // returns true and IsAuthorized returns false.
            return
                !(current.HasFlag(UserPermissions.Investments) || !required.HasFlag(UserPermissions.Investments)) ||
                !(current.HasFlag(UserPermissions.Messages) || !required.HasFlag(UserPermissions.Messages)) ||
                !(current.HasFlag(UserPermissions.Payments) || !required.HasFlag(UserPermissions.Payments));
        }

        /// <summary>
        /// Filled from a quote subject (Id, Length, Hash, optional SenderWmid), and given QuoteText
        /// and MessageText once the body's leading quote matches.
        /// </summary>
        public class QuoteDetails
        {
            public string QuoteText { get; set; }
            public string MessageText { get; set; }
            public string SenderWmid { get; set; }
            public int Length { get; set; }
            public int Hash { get; set; }
            public long Id { get; set; }

            public bool CheckHash(string s) 
            {
                using (MD5 md5 = MD5.Create()) 
                {
                    // Takes the first four bytes of the MD5 digest of the UTF-8 text as an int in
                    // BitConverter's byte order; the subject's h value must have been computed the
                    // same way to match.
                    var hash = BitConverter.ToInt32(md5.ComputeHash(Encoding.UTF8.GetBytes(s)), 0);
                    return Hash == hash;
                }
            }
        }
        
        /// <summary>
        /// Carries the same subject fields as QuoteDetails but no split text, since a forward's
        /// hash is checked against the whole body.
        /// </summary>
        public class ForwardDetails
        {
            public string SenderWmid { get; set; }
            public int Length { get; set; }
            public int Hash { get; set; }
            public long Id { get; set; }

            public bool CheckHash(string s) 
            {
                using (MD5 md5 = MD5.Create()) 
                {
                    var hash = BitConverter.ToInt32(md5.ComputeHash(Encoding.UTF8.GetBytes(s)), 0);
                    return Hash == hash;
                }
            }
        }
    }
}
