/*
 * Keeps one process-wide collection of room ids marked as handled, shared through static methods;
 * null or empty ids are never added, and repeats are stored again.
 */
using System.Collections.Concurrent;
using System.Linq;

namespace TelleTix.Core.Model
{
    public class WmVideoRoomStates
    {
        private static readonly ConcurrentBag<string> Handled = new ConcurrentBag<string>();

        public static void AddHandled(string roomId)
        {
            if (!string.IsNullOrEmpty(roomId))
                Handled.Add(roomId);
        }

        public static bool IsHandled(string roomId)
        {
            return Handled.Contains(roomId);
        }
    }
}
