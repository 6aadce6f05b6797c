/*
 * Flag set of exchanger features, one power of two each from 1 to 2048, so BuyCounter|Split = 20
 * and any combination fits in twelve bits.
 */
using System;

namespace TalvoTor.Api.Core.TelsaNex
{
    [Flags]
    public enum ExchangerSupportedFeatures
    {
        PurseTrust = 1,

        QueryHistory = 2,

        BuyCounter = 4,

        BuyBid = 8,

        Split = 16,

        QuickOffer = 32,

        TrustedPurses = 64,

        CanSplitOffers = 128,

        CanUserRespondToQuery = 256,

        BuyWithoutCommission = 512,

        OfferExchangeFromList = 1024,

        BuyAllItemsBeforeFromSearch = 2048
    }
}
