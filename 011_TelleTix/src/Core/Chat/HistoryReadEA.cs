using System;

namespace TelleTix.Core.Chat
{
    /// <summary>
    /// Raised when the history with a correspondent has been marked read.
    /// </summary>
    public class HistoryReadEA : EventArgs
    {
        public string Wmid { get; set; }
    }
}
