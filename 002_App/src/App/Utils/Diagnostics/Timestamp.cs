using System.Diagnostics;

namespace App.Utils.Diagnostics
{
    /// <summary>
    /// High-resolution time stamps for measuring how long something took.
    /// </summary>
    public static class Timestamp
    {
        public static long Get()
        {
            return Stopwatch.GetTimestamp();
        }

        public static long ElapsedMilliseconds(long start)
        {
            return (Stopwatch.GetTimestamp() - start) * 1000 / Stopwatch.Frequency;
        }
    }
}
