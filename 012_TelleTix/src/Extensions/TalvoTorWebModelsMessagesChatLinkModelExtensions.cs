/*
 * Gives chat link and share models a display title, falling back to the host of the link when no
 * title is set.
 */
using System;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsMessagesChatLinkModelExtensions
    {
        public static string GetTitle(this TalvoTorWebModelsMessagesChatLinkModel p)
        {
            // A null or empty Title falls back to the host only when Url parses as an absolute
            // URI. Otherwise Title is returned as is, even when null or empty.
            if (string.IsNullOrEmpty(p.Title) && Uri.TryCreate(p.Url, UriKind.Absolute, out var uri))
            {
                return uri.DnsSafeHost;
            }

            return p.Title;
        }

        public static string GetTitle(this TalvoTorWebModelsCaldeTorShareViewModel p)
        {
            // Same rule as the chat link overload.
            if (string.IsNullOrEmpty(p.Title) && Uri.TryCreate(p.Url, UriKind.Absolute, out var uri))
            {
                return uri.DnsSafeHost;
            }

            return p.Title;
        }
    }
}
