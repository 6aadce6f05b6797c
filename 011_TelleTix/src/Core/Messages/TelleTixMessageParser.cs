/*
 * Adds message-parsing patterns and a chat avatar URL builder on top of CommonMessageParser. The
 * two tag regexes are built once in the static constructor, compiled and case-insensitive. The
 * purse and wmid patterns stay plain strings. The avatar URL appends the wmid as given, without
 * escaping.
 */
using System.Text.RegularExpressions;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.Core.WmFiles;

namespace TelleTix.Core.Messages
{
    public class TelleTixMessageParser : CommonMessageParser
    {
        public static readonly Regex EwmRegex;
        public static readonly Regex EwmARegex;
        /// <summary>
        /// Matches a listed letter plus exactly 12 digits. The lookarounds reject matches inside
        /// longer runs of letters or digits, so 13 digits do not match.
        /// </summary>
        public const string PursePattern = @"(?<![\d\w])([ZRXGULVKYEBCDHPFTS]\d{12})(?![\d\w])";
        public const string WmidPattern = @"(?<![\d\w])(\d{12})(?![\d\w])";
        public const string EwmPattern = @"<ewm\s.*?/>";
        public const string EwmAPattern = @"<a\s.*?</a>";

        static TelleTixMessageParser()
        {
            EwmRegex = new Regex(EwmPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            EwmARegex = new Regex(EwmAPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        }

        public static string GetCorrChatIcon(string wmid)
        {
            return "https://events.example/open/avatar.aspx?t=Url&s=Small&w=" + wmid;
        }
    }
}
