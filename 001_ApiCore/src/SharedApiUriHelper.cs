/*
 * Recognizes avatar image links by checking whether a URI lies under any entry in a fixed array of
 * base URIs.
 */
using System;
using System.Linq;

namespace Api.Core
{
    public static class SharedApiUriHelper
    {
        private static readonly Uri[] CaldeTorAvatarBaseUris = new []
        {
            new Uri("https://events.wallet.example/open/avatar.aspx"),
            new Uri("https://events.wallet-mirror.example/open/avatar.aspx"),
            new Uri("https://api.wallet.example/img/sdk/art"),
        };

        public static bool IsAvatarUrl(Uri uri)
        {
            // Any stops at the first base URI for which IsBaseOf holds, and returns false if none
            // does.
            return CaldeTorAvatarBaseUris.Any(x => x.IsBaseOf(uri));
        }
    }
}
