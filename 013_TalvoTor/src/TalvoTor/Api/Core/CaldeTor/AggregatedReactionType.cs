/*
 * Kinds of reaction on an aggregated item; NoReaction, zero, is the default.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum AggregatedReactionType
    {
        NoReaction = 0,

        Agree = 1,

        Disagree = 2,

        Spam = 3,

        Hide = 4,

        MarkedAsRead = 5
    }
}
