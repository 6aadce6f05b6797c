/*
 * Sends analytics events to App Center. Each Log method builds a string-to-string property
 * dictionary with fixed keys and merges the caller's custom attributes into it. It then calls
 * Analytics.TrackEvent with a fixed event name, or the caller's own name in LogCustom.
 */
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;

namespace TelleTix.Core.Tracking
{
    public class AppCenterAnalytics : IAnalytics
    {
        /// <summary>
        /// The success flag is sent as "True" or "False", the output of bool.ToString.
        /// </summary>
        public void LogLogin(string loginMethod, bool loginSucceeded, Dictionary<string, object> customAttributes = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                { "loginSucceeded", loginSucceeded.ToString() }
            };
            AddCustomAttributes(dict, customAttributes);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("login", dict);
        }

        public void LogShare(string shareMethod, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                { "shareMethod", shareMethod },
                { "contentName", contentName },
                { "contentType", contentType },
                { "contentId", contentId }
            };
            AddCustomAttributes(dict, customAttributes);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("share", dict);
        }

        public void LogContentView(string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                { "contentName", contentName },
                { "contentType", contentType },
                { "contentId", contentId }
            };
            AddCustomAttributes(dict, customAttributes);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("contentView", dict);
        }

        /// <summary>
        /// Sends only the custom attributes; a null dictionary sends the event with no properties.
        /// </summary>
        public void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            AddCustomAttributes(dict, customAttributes);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, dict);
        }

        /// <summary>
        /// Uses indexer assignment, so a custom attribute with a fixed key's name overwrites it.
        /// Values become strings through ToString, and null values stay null. Example:
        /// {"contentId": 7} replaces contentId with "7". A null dictionary adds nothing.
        /// </summary>
        private void AddCustomAttributes(Dictionary<string, string> dict, Dictionary<string, object> customAttributes)
        {
            if (customAttributes != null)
            {
                foreach (KeyValuePair<string, object> pair in customAttributes)
                {
                    dict[pair.Key] = pair.Value?.ToString();
                }
            }
        }
    }
}
