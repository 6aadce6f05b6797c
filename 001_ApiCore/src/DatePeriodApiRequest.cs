/*
 * Base for requests over a date range; the constructor stores From and To as given, without
 * checking their order.
 */
using System;

namespace Api.Core
{
    public abstract class DatePeriodApiRequest<T, TApi> : ApiRequestContext<T, TApi>
        where TApi : class
    {
        protected DatePeriodApiRequest(DateTime from, DateTime to)
        {
            From  = from;
            To    = to;
        }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
