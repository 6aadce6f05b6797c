using System;
using System.Collections.Generic;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// Raised with the items a chat history has just added or replaced.
    /// </summary>
    public class HistoryAddedEA : EventArgs
    {
        public List<ChatHistoryItem> Items { get; set; }
    }
}
