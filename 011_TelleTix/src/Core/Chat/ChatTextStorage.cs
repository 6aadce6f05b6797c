using System;
using System.Threading.Tasks;
using TelleTix.Core.Caching;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// Unsent draft text per correspondent, kept in the user's cache until it is sent or cleared.
    /// </summary>
    public class ChatTextStorage
    {
        private readonly IAsyncCache _cache;

        public ChatTextStorage(IAsyncCache cache)
        {
            _cache = cache;
        }

        private static string GetKey(string wmid)
        {
            return "ChatTextStorage_" + wmid;
        }

        public async Task<string> GetSavedText(string wmid)
        {
            var cached = await _cache.Get<string>(GetKey(wmid)).ConfigureAwait(false);
            return cached?.Item;
        }

        /// <summary>
        /// An empty text removes the draft.
        /// </summary>
        public Task SaveMessageToCache(string wmid, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return _cache.Remove(GetKey(wmid));
            }

            return _cache.Add(GetKey(wmid), new CachedItem<string>(text, TimeSpan.MaxValue));
        }
    }
}
