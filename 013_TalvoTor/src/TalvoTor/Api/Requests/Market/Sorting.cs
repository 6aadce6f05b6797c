/*
 * Market sort orders; each Desc variant is its plain key plus one.
 */
namespace TalvoTor.Api.Requests.Market
{
    public enum Sorting
    {
        Default = 0,

        Name = 1,

        NameDesc = 2,

        Price = 3,

        PriceDesc = 4,

        Rating = 5,

        RatingDesc = 6
    }
}
