/*
 * Pages purchase history using MinId as the cursor. MinId is the smallest Id received so far, and
 * it is sent with PageSize in every GetHistoryRequest. Load resets the cursor and refills Items,
 * and LoadMore appends the next page.
 */
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.Market;

namespace TelleTix.Models.Market
{
    public class HistoryModel : Model
    {
        public SourceList<TalvoTorWebModelsMarketPurchaseHistoryItemModel> Items { get; } = new SourceList<TalvoTorWebModelsMarketPurchaseHistoryItemModel>();
        public int MinId { get; set; }
        public bool CanLoadMore { get; private set; }
        public int PageSize { get; set; }
        private readonly QuaritroUserModel _user;

        public HistoryModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // int.MaxValue as the starting cursor means the first request is not bounded by any
            // earlier id.
            MinId = int.MaxValue;
            var tResult = await _user.Execute(new GetHistoryRequest(MinId, PageSize)).ConfigureAwait(true);
            Items.Update(tResult);
            if (tResult.Any())
                MinId = tResult.Min(x => x.Id);
            // A full page means more may exist. With PageSize 20, a reply of 20 items keeps
            // CanLoadMore true, and a reply of 13 ends it.
            CanLoadMore = tResult.Count == PageSize;
        }

        public async Task LoadMore()
        {
            var tResult = await _user.Execute(new GetHistoryRequest(MinId, PageSize)).ConfigureAwait(true);
            // This is set before the empty check, so an empty reply turns paging off while MinId
            // and Items stay as they were.
            CanLoadMore = tResult.Count == PageSize;
            if (tResult.Any())
            {
                MinId = tResult.Min(x => x.Id);
                Items.AddRange(tResult);
            }
        }
    }
}
