/*
 * Matches top-up limits and card currency lists to purses: pseudo purses by system id and currency
 * or by WmTypeId, plain purses by their Type as an int.
 */
using System;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsTopupMethodsCardTopupLimitExtensions
    {
        /// <summary>
        /// The limit's PseudoPurseType is compared with the purse's Currency, not with a type
        /// field.
        /// </summary>
        public static bool Match(this TalvoTorWebModelsTopupFromCardCardTopupLimit l, TalvoTorWebModelsPursesPseudoPurse p)
        {
            return p.SystemId == l.PseudoPurseSystemId && l.PseudoPurseType == p.Currency;
        }

        public static bool Match(this TalvoTorWebModelsSbpSbpTopupLimit l, TalvoTorWebModelsPursesPseudoPurse p)
        {
            return p.SystemId == l.PseudoPurseSystemId && l.PseudoPurseType == p.Currency;
        }

        public static bool Match(this TalvoTorWebModelsTopupFromCardCurrencyByCardModel l, TalvoTorWebModelsPursesPseudoPurse p)
        {
            return l.WmCurrencies.Contains(p.WmTypeId);
        }

        /// <summary>
        /// A plain purse matches when its Type cast to int equals WmCurrencyId.
        /// </summary>
        public static bool Match(this TalvoTorWebModelsTopupFromCardCardTopupLimit l, TalvoTorWebModelsPursesPurse p)
        {
            return (int)p.Type == l.WmCurrencyId;
        }

        public static bool Match(this TalvoTorWebModelsTopupFromCardCurrencyByCardModel l, TalvoTorWebModelsPursesPurse p)
        {
            return l.WmCurrencies.Contains((int)p.Type);
        }
    }
}
