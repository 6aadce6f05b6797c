using IO.Swagger.Model;

namespace TelleTix.Models.Indx
{
    /// <summary>
    /// One row of the order book: the ask and the bid price levels at the same position. Either
    /// side is null when its list is shorter.
    /// </summary>
    public class OfferRowModel
    {
        public TalvoTorWebModelsIndxOfferModel Ask { get; }

        public TalvoTorWebModelsIndxOfferModel Bid { get; }

        public OfferRowModel(TalvoTorWebModelsIndxOfferModel ask, TalvoTorWebModelsIndxOfferModel bid)
        {
            Ask = ask;
            Bid = bid;
        }
    }
}
