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

        /// <summary>
        /// Ids of the data whose last update the screens compare with their own load time.
        /// </summary>
        public static class UpdateTimesIds
        {
            public const int Purses = 1;
            public const int Transactions = 2;
            public const int Recent = 3;
            public const int Cards = 5;
            public const int Invoices = 9;
            public const int OutgoingInvoices = 10;
            public const int IncomingInvoices = 11;
            public const int CommonPurses = 13;
            public const int UserDevices = 200;
            public const int TelepayTemplates = 401;
            public const int TelepayPayment = 402;
            public const int TelsaNexMyQueries = 601;
            public const int TelsaNexMyCounterQueries = 602;
            public const int CaldeTor = 1000;
            public const int CaldeTorNotifications = 1001;
            public const int WmembersGroups = 1002;
        }

        /// <summary>
        /// Update ids set by push events.
        /// </summary>
        public static class EventType
        {
            public const int Purses = UpdateTimesIds.Purses;
            public const int IncomeTrans = UpdateTimesIds.Transactions;
            public const int IncomeInvoices = UpdateTimesIds.IncomingInvoices;
        }

        public const int TYPE_CARD = UpdateTimesIds.Cards;

        public const int CommonPursesUpdateKey = UpdateTimesIds.CommonPurses;
    }
}
