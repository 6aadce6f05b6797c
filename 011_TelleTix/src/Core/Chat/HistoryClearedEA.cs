using System;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// Raised when the chat history with the given correspondents has been cleared.
    /// </summary>
    public class HistoryClearedEA : EventArgs
    {
        public string[] Wmids { get; set; }
    }
}
