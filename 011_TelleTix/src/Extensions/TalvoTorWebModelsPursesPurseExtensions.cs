/*
 * Decides from a purse's type or system id which actions and displays the wallet screens offer,
 * and maps purse types and currency codes to localized crypto currency names. Pseudo-purse types
 * of the cards and SBP kinds are blocked from QR codes, payment links, top-up and sending, while
 * invoices are blocked only for the cards kind. Currency names flow from a purse type through
 * GetWmCurrencyFromPurseType to a code string, then through the string switch to a resource text,
 * and every unlisted type or code ends in null. Feature checks read a bit mask, and pseudo-purse
 * types are picked by system id and name prefix.
 */
using System;
using System.Linq;
using TalvoTor.Api.Core.PseudoPurses;
using Api.Portable.Core;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsPursesPurseExtensions
    {
        /// <summary>
        /// Wallet type of the transit (T) purses, which card payouts do not offer.
        /// </summary>
        public static readonly TalvoTorWebModelsPursesPurse.TypeEnum TransitionalPurseType = (TalvoTorWebModelsPursesPurse.TypeEnum)(int)PurseTypes.PurseT;

        /// <summary>
        /// Only ShowQrCode reads this set; the other Can* checks build their own lists inline, so
        /// changing it leaves them as they are.
        /// </summary>
        static readonly int[] ExcludeTypes = new[]
        {
            (int) PurseTypes.PseudoPurseWmidCards,
            (int) PurseTypes.PseudoPurseSBP
        };

        /// <summary>
        /// Joins Notes passed through GetSubstring(15), the amount with two decimals and the purse
        /// name; e.g. an amount of 12.5 gives "notes (12.50 - name)".
        /// </summary>
        public static string GetPurseSelectorText(this TalvoTorWebModelsPursesPurse x)
        {
            return string.Format("{0} ({1:F2} - {2})", x.Notes.GetSubstring(15), x.Amount, x.PurseName);
        }

        public static string GetPurseSelectorText(this TalvoTorWebModelsPursesPseudoPurse x)
        {
            return string.Format("{0} ({1:F2} - {2})", x.Notes.GetSubstring(15), x.Amount, x.PurseName);
        }

        public static bool ShowQrCode(this TalvoTorWebModelsPursesPurse x)
        {
            return !ExcludeTypes.Contains((int)x.Type);
        }

        /// <summary>
        /// Every pseudo purse shows a QR code, whatever its type.
        /// </summary>
        public static bool ShowQrCode(this TalvoTorWebModelsPursesPseudoPurse x)
        {
            return true;
        }

        public static bool CanCreatePaymentLink(this TalvoTorWebModelsPursesPurse x)
        {
            return !new[] {
                (int)PurseTypes.PseudoPurseWmidCards,
                (int)PurseTypes.PseudoPurseSBP, // SBP
            }.Contains((int)x.Type);
        }

        /// <summary>
        /// Unlike the purse overload, this one allows rather than blocks: only pseudo purses whose
        /// SystemId equals BtcPurse or EthPurse qualify.
        /// </summary>
        public static bool CanCreatePaymentLink(this TalvoTorWebModelsPursesPseudoPurse x)
        {
            return new[] {
                (int) PurseTypesEx.BtcPurse,        // ВТС
                (int) PurseTypesEx.EthPurse,        // ETH
            }.Contains(x.SystemId);
        }

        public static bool CanTopup(this TalvoTorWebModelsPursesPurse x)
        {
            return !new [] {
                (int)PurseTypes.PseudoPurseWmidCards,
                (int)PurseTypes.PseudoPurseSBP, // SBP
            }.Contains((int)x.Type);
        }

        /// <summary>
        /// Only the cards pseudo-purse type is excluded here, so SBP purses can issue invoices even
        /// though they cannot top up or send.
        /// </summary>
        public static bool CanIssueInvoice(this TalvoTorWebModelsPursesPurse x)
        {
            return !new[] {
                (int)PurseTypes.PseudoPurseWmidCards,
            }.Contains((int)x.Type);
        }

        public static bool CanSend(this TalvoTorWebModelsPursesPurse x)
        {
            return !new[] {
                (int)PurseTypes.PseudoPurseWmidCards,
                (int)PurseTypes.PseudoPurseSBP, // SBP
            }.Contains((int)x.Type);
        }

        /// <summary>
        /// HasFlag is true only when every bit of feature is set in the mask, so a zero feature is
        /// always true; e.g. mask 6 with feature 2 gives true, with feature 10 false.
        /// </summary>
        public static bool SupportsFeature(this TalvoTorWebModelsPurseTypesPurseType x, SupportedFeatures feature)
        {
            return ((SupportedFeatures)(int)x.SupportedFeatures).HasFlag(feature);
        }

        public static bool SupportsFeature(this TalvoTorWebModelsPursesPseudoPurse x, SupportedFeatures feature)
        {
            return ((SupportedFeatures)(int)x.SupportedFeatures).HasFlag(feature);
        }

        public static bool SupportsFeature(this TalvoTorWebModelsPursesPseudoPurseType x, SupportedFeatures feature)
        {
            return ((SupportedFeatures)(int)x.SupportedFeatures).HasFlag(feature);
        }

        /// <summary>
        /// Needs both an equal SystemId and a purse name that starts with any of the type's
        /// prefixes, ignoring case; an empty prefix list never matches.
        /// </summary>
        public static bool Match(this TalvoTorWebModelsPursesPseudoPurseType s, int system,
            string purseName)
        {
            return system == s.SystemId && s.PursePrefixes.Any(x =>
                       purseName.StartsWith(x, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Same prefix test without the system check, so types of different systems that share a
        /// prefix all match.
        /// </summary>
        public static bool Match(this TalvoTorWebModelsPursesPseudoPurseType s,
            string purseName)
        {
            return s.PursePrefixes.Any(x =>
                       purseName.StartsWith(x, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The first matching type in list order wins; null when Types is null or nothing matches.
        /// </summary>
        public static TalvoTorWebModelsPursesPseudoPurseType SelectType(
            this TalvoTorWebModelsPursesPseudoPurseSystem s,
            int system, string purseName)
        {
            return s.Types?.FirstOrDefault(x => Match(x, system, purseName));
        }

        public static TalvoTorWebModelsPursesPseudoPurseType SelectType(
            this TalvoTorWebModelsPursesPseudoPurseSystem s,
            string purseName)
        {
            return s.Types?.FirstOrDefault(x => Match(x, purseName));
        }

        /// <summary>
        /// The currency switch compares exactly and case-sensitively, so only a string equal to one
        /// of its codes, e.g. "WMX", gets the formatted label; any other string gets the plain one.
        /// </summary>
        public static string GetTopupAddressLabel(this string purseName)
        {
            var currency = purseName.GetCryptoCurrencyName();
            if (!string.IsNullOrEmpty(currency))
            {
                return string.Format(SR.Purse_Details_TopupAddressFormat, currency);
            }
            return SR.Purse_Details_TopupAddress;
        }

        public static string GetCryptoCurrencyName(this TalvoTorWebModelsPursesPurse purse)
        {
            return purse.Currency.GetCryptoCurrencyName();
        }

        public static string GetShortCryptoCurrencyName(this TalvoTorWebModelsPursesPurse purse)
        {
            return ((PurseTypes)purse.Type).GetShortCryptoCurrencyName();
        }

        /// <summary>
        /// Goes purse type, then code string, then name; a type outside the five gives a null code,
        /// which no case matches, so the result is null.
        /// </summary>
        public static string GetCryptoCurrencyName(this PurseTypes pt)
        {
            return GetWmCurrencyFromPurseType(pt).GetCryptoCurrencyName();
        }

        public static string GetCryptoCurrencyName(this string pt)
        {
            switch (pt)
            {
                case "WMX":
                    return SR.Purse_Details_XCryptoCurrencyName;
                case "WMH":
                    return SR.Purse_Details_HCryptoCurrencyName;
                case "WML":
                    return SR.Purse_Details_LCryptoCurrencyName;
                case "WMF":
                    return SR.Purse_Details_FCryptoCurrencyName;
                case "WMT":
                    return SR.Purse_Details_TCryptoCurrencyName;
            }
            return null;
        }

        /// <summary>
        /// The address a scanned text holds for one of the crypto currencies, or null. The text is
        /// a bare address or a payment link "scheme:address?params"; an address is one word of
        /// letters and digits, 26 to 100 long.
        /// </summary>
        public static string TryGetCryptoAddressForWmCurrency(this string text, string wmCurrency)
        {
            // The currency only gates the call: it must be a code GetCryptoCurrencyName knows, and
            // the address format checked below is the same for all of them.
            if (string.IsNullOrWhiteSpace(text) || wmCurrency.GetCryptoCurrencyName() == null)
                return null;
            var address = text.Trim();
            var colon = address.IndexOf(':');
            if (colon >= 0)
                address = address.Substring(colon + 1).TrimStart('/');
            // Parameters after the first '?' are cut off, e.g. "addr?amount=1" leaves "addr".
            var query = address.IndexOf('?');
            if (query >= 0)
                address = address.Substring(0, query);
            // The c < 128 test keeps only ASCII letters and digits, since char.IsLetterOrDigit
            // alone also accepts other scripts; spaces, dots or dashes fail.
            if (address.Length < 26 || address.Length > 100 || !address.All(c => c < 128 && char.IsLetterOrDigit(c)))
                return null;
            return address;
        }

        public static string GetShortCryptoCurrencyName(this PurseTypes pt)
        {
            switch (pt)
            {
                case PurseTypes.PurseX:
                    return SR.Purse_Details_XShortCryptoCurrencyName;
                case PurseTypes.PurseH:
                    return SR.Purse_Details_HShortCryptoCurrencyName;
                case PurseTypes.PurseL:
                    return SR.Purse_Details_LShortCryptoCurrencyName;
                case PurseTypes.PurseF:
                    return SR.Purse_Details_FShortCryptoCurrencyName;
                case PurseTypes.PurseT:
                    return SR.Purse_Details_TShortCryptoCurrencyName;
            }
            return null;
        }

        /// <summary>
        /// Each of the five crypto purse types maps to the code the string switch above expects;
        /// any other type gives null.
        /// </summary>
        static string GetWmCurrencyFromPurseType(PurseTypes pt)
        {
            switch (pt)
            {
                case PurseTypes.PurseX:
                    return "WMX";
                case PurseTypes.PurseH:
                    return "WMH";
                case PurseTypes.PurseL:
                    return "WML";
                case PurseTypes.PurseF:
                    return "WMF";
                case PurseTypes.PurseT:
                    return "WMT";
            }
            return null;
        }
    }
}
