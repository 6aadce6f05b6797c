/*
 * Reports handled exceptions to App Center Crashes, with the message, stack trace, level and extra
 * data attached as properties. It also sets the App Center user id to a masked form of the user
 * string.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;

namespace TelleTix.Core.Tracking
{
    public class AppCenterTracker : ITracker
    {
        public void Report(Exception exception, Levels warningLevel = Levels.Normal, string data = null)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "exception", exception.Message },
                { "stacktrace", exception.StackTrace },
                { "level", warningLevel.ToString() },
                { "data", data },
            };

            Crashes.TrackError(exception, properties);
        }

        public void SetUser(string user)
        {
            // Strings longer than 10 characters keep their first 4 and last 2 characters around
            // six stars, e.g. "abcdefghijkl" becomes "abcd******kl". Shorter ones keep up to 4
            // leading characters, e.g. "abc" becomes "abc******".
            int length = user.Length;
            string obfuscatedUser;
            if (length > 10)
            {
                obfuscatedUser = user.Substring(0, 4) + "******" + user.Substring(length - 2, 2);
            }
            else
            {
                obfuscatedUser = user.Substring(0, Math.Min(4, length)) + "******";
            }
            AppCenter.SetUserId(obfuscatedUser);
        }
    }
}
