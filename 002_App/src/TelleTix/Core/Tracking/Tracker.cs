/*
 * Static process-wide tracking helpers: a start timestamp for measuring elapsed milliseconds, and
 * a list of ITracker instances that receive error reports and the current user.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using App.Utils.Diagnostics;

namespace TelleTix.Core.Tracking
{
    public class Tracker
    {
        private static long _startTime;
        private static readonly List<ITracker> Trackers = new List<ITracker>();

        public static void TimestampStart()
        {
            // GetElapsed and WriteElapsed measure from the value stored here, so each call
            // restarts the measurement.
            _startTime = Timestamp.Get();
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long GetElapsed()
        {
            return Timestamp.ElapsedMilliseconds(_startTime);
        }
        /// <summary>
        /// Conditional("DEBUG") removes calls to WriteElapsed from builds without the DEBUG symbol,
        /// including evaluation of the prefix argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [System.Diagnostics.Conditional("DEBUG")]
        public static void WriteElapsed(string prefix)
        {
            Console.WriteLine($"[TRACKER ELAPSED] {prefix} - {Timestamp.ElapsedMilliseconds(_startTime)}ms");
        }

        
        public static void Report(Exception exception, Levels warningLevel = Levels.Error, string data = null)
        {
            foreach (var t in Trackers)
            {
                // A failure in one tracker is swallowed so the remaining trackers still get the
                // report.
                try
                {
                    t.Report(exception, warningLevel, data);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }
        
        public static void SetUser(string user)
        {
            foreach (var t in Trackers)
            {
                t.SetUser(user);
            }
        }

        public static void AddTracker(ITracker t) => Trackers.Add(t);
    }
}
