/*
 * Builds file download addresses from a numeric source code and exposes three fixed file-host
 * URIs.
 */
using System;
using System.Net.Http;

namespace TalvoTor.Api
{
    public static class ApiUriHelper
    {


        public static string GetFileBaseUri(int src)
        {
            // Only 1 selects the first base; 0, negatives and every other value get the second.
            if (src == 1)
            {
                return "https://download.ru";
            }
            return "https://files.storage.example";
        }

        public static string GetFileUri(int src, string id)
        {
            // With src 1 and id "abc", this gives the first base, then "/files/abc". A null id
            // leaves the URL ending in "/files/".
            return GetFileBaseUri(src) + "/files/" + id;
        }

        /// <summary>
        /// A fixed array of three absolute URIs, built once when the class is first used.
        /// </summary>
        public static readonly Uri[] WmFilesUris = new[]
        {
            new Uri("https://files.dorvato.ru"), new Uri("https://files.dorvato.com"), new Uri("https://files.storage.example")
        };
    }
}
