/*
 * Tells whether a video room status is final by exact, case-sensitive match against three strings.
 */
using System.Linq;

namespace Api.Portable.Core
{
    public class WmVideoRoomStatuses
    {
        private static readonly string[] FinalStatuses = { "finished", "rejected", "closed" };

        public static bool IsFinal(string status)
        {
            return FinalStatuses.Contains(status);
        }
    }
}
