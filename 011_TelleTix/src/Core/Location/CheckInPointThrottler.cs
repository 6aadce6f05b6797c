using System;
using System.Collections.Generic;

namespace TelleTix.Core.Location
{
    /// <summary>
    /// Keeps periodic location points apart: a wmid gets a new periodic point only once Interval
    /// has passed since its last one.
    /// </summary>
    public class CheckInPointThrottler
    {
        public static readonly TimeSpan Interval = TimeSpan.FromMinutes(10);

        private readonly Dictionary<string, DateTime> _last = new Dictionary<string, DateTime>();

        public bool TryPass(string wmid, DateTime utcNow)
        {
            lock (_last)
            {
                if (_last.TryGetValue(wmid, out var last) && utcNow - last < Interval)
                    return false;
                _last[wmid] = utcNow;
                return true;
            }
        }
    }
}
