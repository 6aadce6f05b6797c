/*
 * Analytics events for login with its method and success, share, content view and custom events;
 * every call takes an optional custom-attribute dictionary that defaults to null.
 */
namespace TelleTix.Core.Tracking {
    using System.Collections.Generic;

    public interface IAnalytics {
        void LogLogin(string loginMethod, bool loginSucceeded, Dictionary<string, object> customAttributes = null);
        void LogShare(string shareMethod, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes = null);
        void LogContentView(string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes = null);
        void LogCustom(string eventName, Dictionary<string, object> customAttributes = null);
    }
}
