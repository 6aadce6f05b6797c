using System.Net;

namespace TelleTix.Core.AppScheme
{
    public class AppSchemeHelper
    {
        /// <summary>
        /// Values are added without URL encoding. Example: purse "Z1" and amount "5" give
        /// "quaritro:payto?purse=Z1&amp;amount=5".
        /// </summary>
        public static string GetPayToLink(string purse = null, string amount = null, string desc = null)
        {
            var result = "quaritro:payto?";
            if (!string.IsNullOrEmpty(purse)) { result += "purse=" + purse; }
            // The "?" check chooses the separator. With purse empty and amount "5" the result is
            // "quaritro:payto?amount=5". With no arguments at all it stays "quaritro:payto?".
            if (!string.IsNullOrEmpty(amount)) { result += (result.EndsWith("?") ? "" : "&") + "amount=" + amount; }
            if (!string.IsNullOrEmpty(desc)) { result += (result.EndsWith("?") ? "" : "&") + "desc=" + desc; }
            return result;
        }

        public static string GetLink(string appSchemeType)
        {
            return "quaritro://" + appSchemeType;
        }

        public static string GetChatsLink()
        {
            return GetLink(AppSchemeTypes.Chats);
        }

        public static string GetChatLink(string wmid)
        {
            return GetLink(AppSchemeTypes.Chat) + "/" + wmid;
        }

        public static string GetWmidLink(string wmid)
        {
            return "quaritro://" + wmid;
        }

        public static string GetWmDebtTenderLink(int id)
        {
            return $"quaritro://{AppSchemeTypes.WmDebtTender}/{id}";
        }

        public static string GetVideoRoomLink(string roomId)
        {
            return "quaritro://" + AppSchemeTypes.Video + "/" + roomId;
        }

        /// <summary>
        /// Only this link encodes its value; it uses "quaritro:" with no "//".
        /// </summary>
        public static string GetShareLink(string text)
        {
            return "quaritro:" + AppSchemeTypes.Share + "?text=" + WebUtility.UrlEncode(text);
        }

        public static string GetContactLink(string wmid)
        {
            return "quaritro://" + AppSchemeTypes.Contact + "/" + wmid;
        }

        public static string GetEventsDiscussionLink(string eventId, string commentId)
        {
            return $"quaritro://{AppSchemeTypes.Events}?eventId={eventId}&commentId={commentId}";
        }

        public static string GetTroikaLink(string account)
        {
            // Only account varies here; the payment path segment is fixed.
            return $"quaritro://{AppSchemeTypes.Telepay}/payment/4246?account={account}";
        }
    }
}
