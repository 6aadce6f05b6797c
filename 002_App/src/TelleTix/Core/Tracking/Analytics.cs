/*
 * Sends analytics events to every registered IAnalytics tracker and adds a masked user id to each
 * event's attributes once SetUser has been called. All state is static, so added trackers and the
 * masked user apply to every later call.
 */
using System.Collections.Generic;

namespace TelleTix.Core.Tracking
{
    public static class Analytics
    {
        private static readonly List<IAnalytics> Trackers = new List<IAnalytics>();
        private static string _user;

        /// <summary>Logs an event of a user logging in.</summary>
        public static void LogLogin(string loginMethod, bool loginSucceeded, Dictionary<string, object> customAttributes = null)
        {
            // When a user is set, the caller's own dictionary gets a "user" entry, and that same
            // instance goes to every tracker.
            var data = AddUserToData(customAttributes);
            foreach (var t in Trackers)
            {
                t.LogLogin(loginMethod, loginSucceeded, data);
            }
        }

        /// <summary>Logs an event of the user sharing something.</summary>
        public static void LogShare(string shareMethod, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes = null)
        {
            var data = AddUserToData(customAttributes);
            foreach (var t in Trackers)
            {
                t.LogShare(shareMethod, contentName, contentType, contentId, data);
            }
        }

        /// <summary>Logs an event of a content page view.</summary>
        public static void LogContentView(string contentName, string contentType, Dictionary<string, object> customAttributes = null)
        {
            var data = AddUserToData(customAttributes);
            foreach (var t in Trackers)
            {
                t.LogContentView(contentName, contentType, contentName, data);
            }
        }

        /// <summary>Logs a custom event.</summary>
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            var data = AddUserToData(customAttributes);
            foreach (var t in Trackers)
            {
                t.LogCustom(eventName, data);
            }
        }

        /// <summary>
        /// Trackers are never removed, and adding one instance twice makes it receive each event
        /// twice.
        /// </summary>
        public static void AddTracker(IAnalytics t) => Trackers.Add(t);

        public static void SetUser(string user)
        {
            var length = user.Length;
            // Keeps the first four characters, plus the last two when the id is longer than ten:
            // "abcdefghijkl" (12 characters) becomes "abcd******kl", and "abcdefgh" becomes
            // "abcd******". Ids shorter than four characters make Substring throw.
            _user = length > 10 ? $"{user.Substring(0, 4)}******{user.Substring(length - 2, 2)}" : $"{user.Substring(0, 4)}******";
        }

        private static Dictionary<string, object> AddUserToData(Dictionary<string, object> data)
        {
            // With no user set, the attributes are returned as given, so trackers may receive
            // null.
            if (string.IsNullOrEmpty(_user)) return data;

            if (data == null)
                data = new Dictionary<string, object>(1);

            // Indexer assignment overwrites any "user" key the caller supplied.
            data["user"] = _user;
            return data;
        }

        /// <summary>
        /// Constant event name strings.
        /// </summary>
        public class Events
        {
            public const string AppStart = "Application launch";
            public const string AllUsersLogoff = "Logoff all users";
            public const string UserLogoff = "Logoff current user";
            public const string PinChange = "Pin change";
            public const string PinEnabled = "Pin enable";
            public const string PinDisabled = "Pin disable";
        }

        public class ContentTypes
        {
            public const string Page = "Page";
        }
    }
}
