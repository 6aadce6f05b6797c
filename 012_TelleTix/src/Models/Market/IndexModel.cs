/*
 * Builds the market front page from four lists on the user's Market object: top sections, flat
 * sections, sections and currencies. Load starts all four Get calls with the same mode and awaits
 * them together, so they run concurrently. If any one faults, Load throws before any property is
 * set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.Market
{
    public class IndexModel : Model
    {
        public SourceList<TalvoTorWebModelsMarketTopSectionModel> TopSections { get; } = new SourceList<TalvoTorWebModelsMarketTopSectionModel>();

        public SourceList<TalvoTorWebModelsMarketSectionModel> FlatSections { get; } = new SourceList<TalvoTorWebModelsMarketSectionModel>();

        public List<TalvoTorWebModelsMarketSectionModel> Sections { get; private set; }
        public List<TalvoTorWebModelsMarketCurrency> Currencies { get; private set; }

        private readonly QuaritroUserModel _user;

        public IndexModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            var ts = _user.Market.TopSections.Get(mode);
            var fs = _user.Market.FlatSections.Get(mode);
            var s = _user.Market.Sections.Get(mode);
            var c = _user.Market.Currencies.Get(mode);

            await Task.WhenAll(ts, fs, s, c).ConfigureAwait(true);

            // Sections and Currencies are replaced by reference, while the read-only SourceList
            // properties get their contents changed through Update.
            Sections = s.Result;
            Currencies = c.Result;
            FlatSections.Update(fs.Result);
            TopSections.Update(ts.Result);
        }
    }
}
