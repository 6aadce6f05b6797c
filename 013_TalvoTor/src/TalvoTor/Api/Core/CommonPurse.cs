/*
 * Gives one read-only view of amount, currency and WMZ amount over either a real purse or a
 * pseudo-purse. Each constructor sets only one of the two, and every getter uses Purse when it is
 * set, otherwise PseudoPurse.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core;

namespace TalvoTor.Api.Core
{
    public class CommonPurse
    {
        public CommonPurse(TalvoTorWebModelsPursesPseudoPurse p)
        {
            PseudoPurse = p;
        }

        public CommonPurse(TalvoTorWebModelsPursesPurse p)
        {
            Purse = p;
        }

        public TalvoTorWebModelsPursesPseudoPurse PseudoPurse { get; set; }
        public TalvoTorWebModelsPursesPurse Purse { get; set; }

        /// <summary>
        /// If neither Purse nor PseudoPurse is set, reading these properties throws.
        /// </summary>
        public decimal Amount => Purse?.Amount ?? PseudoPurse.Amount;
        public string Currency => Purse?.Currency ?? PseudoPurse.Currency;
        /// <summary>
        /// A WMZ purse reports its own Amount, so a WMZ purse holding 12.5 gives 12.5 whatever its
        /// WmzAmount says.
        /// </summary>
        public decimal WmzAmount => Purse?.Currency == "WMZ" ? Purse.Amount : Purse?.WmzAmount ?? PseudoPurse.WmzAmount;
    }
}
