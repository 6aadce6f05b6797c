/*
 * Derives state and display values for megaseller campaigns and coupons: whether a campaign's
 * coupons need reserving, whether a coupon or campaign still counts as active, which image to show
 * and how the discount reads. Expiry compares calendar days in local time. Coupon icons come
 * through the coupon's campaign, so a coupon without one has none.
 */
using System;
using System.Linq;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsMegasellerCouponModelExtensions
    {
        public static bool NeedReserve(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            // Exact, case-sensitive match: only the coupon types "link" and "print" need a
            // reservation.
            var bookableTypes = new[] {"link", "print"};
            return bookableTypes.Contains(x.CouponType);
        }

        public static bool IsActive(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            // An already activated coupon never counts as active, even before its expiration day.
            if (x.Activated)
                return false;
            return !IsExpired(x);
        }

        public static bool IsExpired(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            if (x.ExpirationDate.HasValue)
            {
                // Time of day is ignored: a coupon expiring on the 10th is valid all that day and
                // expired from the 11th. No date means it never expires.
                return x.ExpirationDate.Value.Date < DateTime.Now.Date;
            }

            return false;
        }

        /// <summary>
        /// The campaign's big picture, else its list picture.
        /// </summary>
        public static string GetIconUrl(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            return string.IsNullOrEmpty(x.BigImageUrl) ? x.UserImageUrl : x.BigImageUrl;
        }

        public static string GetIconUrl(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            // Uses the campaign's big-then-list picture fallback, and gives null when the coupon
            // has no campaign.
            return x.Campaign?.GetIconUrl();
        }

        /// <summary>
        /// A coupon shows its campaign's list picture (none without a campaign).
        /// </summary>
        public static ImageSource GetIcon(this TalvoTorWebModelsMegasellerCouponModel x)
        {
            // The URL string is converted implicitly to a Xamarin.Forms ImageSource.
            return x.Campaign?.UserImageUrl;
        }

        /// <summary>
        /// The discount as a row, e.g. "Discount -15%".
        /// </summary>
        public static string FormattedDiscount(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            return $"{Resx.SR.Megaseller_Action_Discount} -{x.Discount.FormatDecimal()}%";
        }

        /// <summary>
        /// What an activated coupon accrues: the campaign's discount rate, e.g. "15%".
        /// </summary>
        public static string GetLocalizedFormatedDiscountTariff(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            return $"{x.Discount.FormatDecimal()}%";
        }

        public static bool IsActive(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            return !IsExpired(x);
        }

        public static bool IsExpired(this TalvoTorWebModelsMegasellerCampaignModel x)
        {
            // Same calendar-day rule as coupons, but DateEnd is not nullable, so every campaign
            // has an end day.
            return x.DateEnd.Date < DateTime.Now.Date;
        }
    }
}
