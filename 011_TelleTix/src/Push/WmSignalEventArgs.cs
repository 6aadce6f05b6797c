using System;
using Newtonsoft.Json.Linq;

namespace TelleTix.Push
{
    /// <summary>
    /// One event of the signal channel: its name (such as "startTyping") and its data object.
    /// </summary>
    public class WmSignalEventArgs : EventArgs
    {
        public WmSignalEventArgs(string type, JObject dataObject)
        {
            Type = type;
            DataObject = dataObject;
        }

        public string Type { get; }

        public JObject DataObject { get; }
    }
}
