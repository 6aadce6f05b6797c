using System;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsMegasellerCouponModelExtensions
    {
        /// <summary>
        /// Only campaigns whose coupon type is exactly "link" or "print" need a reservation. The
        /// comparison is case-sensitive.
        /// </summary>
        public static bool NeedReserve(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            var bookableTypes = new[] {"link", "print"};
            return bookableTypes.Contains(x.CouponType);
        }

        public static bool IsActive(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            // A coupon that has already been activated is no longer active, even when it has not
            // expired.
            if (x.Activated)
                return false;
            return !IsExpired(x);
        }

        public static bool IsExpired(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            if (x.ExpirationDate.HasValue)
            {
                // Compares calendar days in local time, so a coupon stays valid through the whole
                // of its expiration day.
                return x.ExpirationDate.Value.Date < DateTime.Now.Date;
            }

            return false;
        }

        public static bool IsActive(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            return !IsExpired(x);
        }

        public static bool IsExpired(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            // DateEnd is required here. The campaign counts as active through the local calendar
            // day it ends.
            return x.DateEnd.Date < DateTime.Now.Date;
        }
    }
}
