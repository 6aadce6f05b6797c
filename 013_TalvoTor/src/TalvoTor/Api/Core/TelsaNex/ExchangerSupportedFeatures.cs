using System;

namespace TalvoTor.Api.Core.TelsaNex
{
    /// <summary>
    /// Flags: one bit per feature, so supported sets combine by OR, e.g. 1|4 = 5.
    /// </summary>
    [Flags]
    public enum ExchangerSupportedFeatures
    {
        TrustRequired = 1,

        MyBidHistory = 2,

        BuyCounter = 4,

        BuyBid = 8,

        Split = 16,

        QuickOffer = 32
    }
}
