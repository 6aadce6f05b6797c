/*
 * An abstract request base that adds page number and page size to a date-period request.
 */
using Api.Core;
using System;
using System.Linq;
using System.Net.Http;

namespace TalvoTor.Api
{
    public abstract class PagedDatePeriodApiRequest<T, TApi> : DatePeriodApiRequest<T, TApi> where TApi : class
    {
        public int PageSize { get; set; }
        public int Page { get; set; }


        /// <summary>
        /// The range goes to DatePeriodApiRequest, and page values are stored unchanged, with no
        /// check for zero or negatives.
        /// </summary>
        protected PagedDatePeriodApiRequest(DateTime from, DateTime to, int page, int pageSize) : base(from, to)
        {
            PageSize = pageSize;
            Page = page;
        }
    }
}
