/*
 * Turns the text of a markup tag into a display item with text, an optional link, an optional
 * image URL and a flag for drawing that image round. Parse picks the tag's shape by which
 * attribute is present, checking user, event, group, url and icon-url in that order. ParseA
 * dispatches on the class attribute instead. Both read every value through GetAttr, and they
 * return null when the tag matches no known shape.
 */
using System;
using TelleTix.Core.AppScheme;

namespace TelleTix.Core.Messages
{
    public class EwmData
    {
        public const string GroupIconUrlAttr = "icon-url";
        public const string GroupNicknameAttr = "nickname";
        public const string GroupClassAttr = "class";
        public const string GroupWmidAttr = "wmid";
        public const string GroupEventIdAttr = "event-id";
        public const string GroupEventAttr = "event";
        public const string GroupEventIdAttrA = "id";
        public const string GroupTextAttr = "text";
        public const string GroupHrefAttr = "href";
        public const string GroupNameAttr = "name";

        /// <summary>
        /// Private, so instances come only from Parse and ParseA; omitted arguments leave link and
        /// image null and the image square.
        /// </summary>
        private EwmData(string text, string link = default, string image = default, bool roundImage = default)
        {
            Text = text;
            Link = link;
            ImageUrl = image;
            RoundImage = roundImage;
        }

        public bool RoundImage { get; set; }

        public string Text { get; }

        public string Link { get; }

        public string ImageUrl { get; set; }

        public static string GetEventsGroupUrl(string guid) => $"https://events.paynet.example/group/{guid}";

        public static string GetEventsDiscussionUrl(long id) =>
            $"https://events.paynet.example/group/event/{id}/";

        /// <summary>
        /// The first matching branch wins, so a tag with both user and group attributes becomes a
        /// contact item. Example: ` user="A1" nickname=""` has an empty nickname, so the text falls
        /// back to A1, and the item links to that contact with a round icon.
        /// </summary>
        public static EwmData Parse(string ewm)
        {
            var wmid = GetAttr(ewm, "user");
            if (wmid != null)
            {
                var name = GetAttr(ewm, GroupNicknameAttr);
                var text = String.IsNullOrEmpty(name) ? wmid : name;
                // Only the link uses the trimmed value; the icon lookup receives the value with
                // any surrounding spaces.
                var link = AppSchemeHelper.GetContactLink(wmid.Trim());
                var imgUrl = TelleTixMessageParser.GetCorrChatIcon(wmid);
                return new EwmData(text, link, imgUrl, true);
            }
            var eventId = GetAttr(ewm, GroupEventIdAttr) ?? GetAttr(ewm, GroupEventAttr);
            if (eventId != null)
            {
                // Null when the tag names no discussion; it is passed on unchanged.
                var discussionId = GetAttr(ewm, "discuss");
                var text = GetAttr(ewm, GroupTextAttr) ?? eventId;
                var link = AppSchemeHelper.GetEventsDiscussionLink(eventId, discussionId);
                return new EwmData(text, link);
            }
            var group = GetAttr(ewm, "group");
            if (group != null)
            {
                var link = GetEventsGroupUrl(group);
                return new EwmData(GetAttr(ewm, GroupNameAttr) ?? group, link);
            }
            // Read before the url check so that a url item can carry an image too.
            var imageUrl = GetAttr(ewm, GroupIconUrlAttr);
            var href = GetAttr(ewm, "url");
            if (href != null)
            {
                return new EwmData(GetAttr(ewm, GroupNameAttr) ?? href, href, imageUrl);
            }
            // A tag with only icon-url yields an item whose text and link are null.
            return imageUrl != null ? new EwmData(default, default, imageUrl) : null;
        }

        /// <summary>
        /// Parse ewm from 'a' tag
        /// </summary>
        /// <param name="ewm">ewm text</param>
        /// <returns>EwmData</returns>
        public static EwmData ParseA(string ewm)
        {
            // GetAttr finds the attribute name case-insensitively, but the switch compares the
            // class value exactly, so "User-Link" matches no case.
            var cls = GetAttr(ewm, GroupClassAttr);
            if (String.IsNullOrEmpty(cls))
                return null;
            switch (cls)
            {
                case "group-comment-link":
                case "comment-link":
                {
                    var eventId = GetAttr(ewm, GroupEventIdAttr);
                    // Here the id attribute holds the comment id, and event-id holds the event;
                    // the ` id="` marker cannot match inside ` event-id="` because a hyphen, not a
                    // space, precedes it there.
                    var commentId = GetAttr(ewm, GroupEventIdAttrA);
                    var text = GetAttr(ewm, GroupTextAttr) ?? eventId;
                    var link = AppSchemeHelper.GetEventsDiscussionLink(eventId, commentId);
                    return new EwmData(text, link);
                }
                case "group-event-link":
                {
                    var id = GetAttr(ewm, GroupEventIdAttrA);
                    var name = GetAttr(ewm, GroupTextAttr) ?? id;
                    // The href is used verbatim, while Parse builds its links.
                    var link = GetAttr(ewm, GroupHrefAttr);
                    return new EwmData(name, link);
                }
                case "group-link":
                {
                    var name = GetAttr(ewm, GroupNameAttr);
                    var link = GetAttr(ewm, GroupHrefAttr);
                    return new EwmData(name, link);
                }
                case "message-link":
                {
                    var name = GetAttr(ewm, GroupTextAttr);
                    var link = GetAttr(ewm, GroupHrefAttr);
                    return new EwmData(name, link);
                }
                case "user-link":
                {
                    var wmid = GetAttr(ewm, GroupWmidAttr);
                    var name = GetAttr(ewm, GroupNicknameAttr);
                    // A nickname present without a wmid makes text non-empty while wmid is null,
                    // so such a tag yields no item.
                    var text = String.IsNullOrEmpty(name) ? wmid : name;
                    if (!String.IsNullOrEmpty(text) && wmid != null)
                    {
                        var link = AppSchemeHelper.GetContactLink(wmid.Trim());
                        var imgUrl = TelleTixMessageParser.GetCorrChatIcon(wmid);
                        return new EwmData(text, link, imgUrl, true);
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first occurrence of a space, the name, an equals sign and a double quote,
        /// ignoring case. It returns the characters up to the next double quote. Example: for `
        /// text="Hi" href="x"` and the name text, the value starts right after the marker and ends
        /// at the quote after Hi, giving Hi. An attribute at the very start of src has no leading
        /// space and is not found, and an empty value gives an empty string.
        /// </summary>
        private static string GetAttr(string src, string name)
        {
            var marker = $" {name}=\"";
            var attrStart = src.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            if (attrStart < 0)
                return null;
            attrStart += marker.Length;
            var attrEnd = src.IndexOf("\"", attrStart, StringComparison.OrdinalIgnoreCase);
            // An unterminated value yields null rather than the rest of the string.
            if (attrEnd < 0)
                return null;
            return src.Substring(attrStart, attrEnd - attrStart);
        }
    }
}
