using Newtonsoft.Json.Linq;

namespace App.Core.Extensions
{
    /// <summary>
    /// Reads a push payload's optional fields: a missing or null key gives the type's default
    /// (false, 0, null) instead of throwing; "true"/"1" as text count as true.
    /// </summary>
    public static class JObjectExtensions
    {
        public static string GetString(this JObject o, string key)
        {
            var t = o.GetValue(key);
            return t == null || t.Type == JTokenType.Null ? null : (string)t;
        }

        public static long GetLong(this JObject o, string key)
        {
            return long.TryParse(o.GetString(key), out var v) ? v : 0;
        }

        public static bool GetBool(this JObject o, string key)
        {
            var s = o.GetString(key);
            return s != null && (bool.TryParse(s, out var b) ? b : s == "1");
        }
    }
}
