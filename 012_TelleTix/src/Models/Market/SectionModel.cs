/*
 * Shows one market section's goods page by page, priced in Currency, together with the currency
 * list. Load resets to page 1 and fetches the first page and the currencies concurrently. LoadMore
 * requests PageNumber + 1 and appends its rows. LoadMore compares against the page count that Load
 * stored in Section, so Load must complete first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.Market;

namespace TelleTix.Models.Market
{
    public class SectionModel : Model
    {
        public SourceList<TalvoTorWebModelsMarketSectionRowModel> Content { get; } = new SourceList<TalvoTorWebModelsMarketSectionRowModel>();

        public List<TalvoTorWebModelsMarketCurrency> Currencies { get; private set; }

        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int SectionId { get; set; }
        public string Currency { get; set; }
        public bool CanLoadMore { get; private set; }

        public TalvoTorWebModelsMarketSectionContentModel Section { get; set; }

        private readonly QuaritroUserModel _user;

        public SectionModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            PageNumber = 1;

            var c = _user.Market.Currencies.Get(mode);
            var tRequest = new GetSectionGoodsRequest(SectionId, PageNumber, PageSize) { Currency = Currency };
            var st = _user.Execute(tRequest);

            await Task.WhenAll(st, c).ConfigureAwait(true);

            Section = st.Result;
            Currencies = c.Result;
            Content.Update(Section.Rows);
            // For example, with Pages 3, page 1 leaves CanLoadMore true. After two LoadMore calls,
            // PageNumber is 3 and it turns false.
            CanLoadMore = Section.Pages > PageNumber;
        }

        public async Task LoadMore()
        {
            var tRequest = new GetSectionGoodsRequest(SectionId, PageNumber + 1, PageSize) { Currency = Currency };
            var response = await _user.Execute(tRequest).ConfigureAwait(true);

            // PageNumber advances only after the request returns, so a request that throws leaves
            // the counter on the last page received.
            PageNumber++;
            CanLoadMore = Section.Pages > PageNumber;
            if (response.Rows.Any())
                Content.AddRange(response.Rows);
        }
    }
}
