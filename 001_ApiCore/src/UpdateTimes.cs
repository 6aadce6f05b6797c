using System;
using System.Collections.Concurrent;

namespace Api.Core
{
    /// <summary>
    /// Установочные значения таймстемпов последнего обращения к API
    /// </summary>
    public static class UpdateTimes
    {
        /// <summary>
        /// Keyed by an int API type; concurrent so several requests may record times at once.
        /// </summary>
        private static readonly ConcurrentDictionary<int, DateTime> Times = 
            new ConcurrentDictionary<int, DateTime>();

        /// <summary>
        /// Получить дату последнего обращения к API типа type
        /// </summary>
        public static DateTime GetTime(int type)
        {
            // An API type never recorded reports DateTime.MinValue, which sorts before any real
            // time.
            return Times.TryGetValue(type, out var val) ? val : DateTime.MinValue;
        }

        /// <summary>
        /// Установить значение последнего обновления API
        /// </summary>
        public static void SetTime(int type)
        {
            // Local time, not UTC, so values shift if the device time zone changes.
            Times[type] = DateTime.Now;
        }
    }
}
