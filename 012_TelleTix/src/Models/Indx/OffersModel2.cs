/*
 * Builds an order book for one Indx item chosen by Id. Load fetches the user's balance and the
 * offer list at the same time, merges offers into one level per price on each side, and stores the
 * best level of each side. It then publishes rows that pair the levels into Items. Id must be set
 * before Load is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using Api.Core;
using TelleTix.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.Indx
{
    public class OffersModel2 : Model
    {
        public int Id { get; set; }

        public TalvoTorWebModelsIndxOfferModel BestBid { get; set; } = null!;

        public TalvoTorWebModelsIndxOfferModel BestAsk { get; set; } = null!;

        public SourceList<OfferRowModel> Items { get; } = new SourceList<OfferRowModel>();

        private readonly QuaritroUserModel _user;

        public OffersModel2(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            var balanceTask = _user.Indx.Balance.Load(mode);
            var dataSource = _user.Indx.GetOffers(Id);
            // Both loads run at once, and the offers are read only after both have finished; a
            // null offer list raises ViewModelInitException.
            await Task.WhenAll(balanceTask, dataSource.Load(mode)).ConfigureAwait(true);

            var offers = dataSource.Data;
            if (offers == null)
                throw new ViewModelInitException();

            // Entries with IsBuy set become one level per price, with their Notes summed and the
            // highest price first, so the first level is the best bid.
            var sells = offers
                .Where(x => x.IsBuy)
                .GroupBy(x => x.Price)
                .Select(x => new TalvoTorWebModelsIndxOfferModel(true, x.Sum(y => y.Notes), x.Key)) //Sum but not mistake
                .OrderByDescending(x => x.Price)
                .ToList();

            // Entries without IsBuy become one level per price with summed Notes, lowest price
            // first, so the first level is the best ask.
            var buys = offers
                .Where(x => !x.IsBuy)
                .GroupBy(x => x.Price)
                .Select(x => new TalvoTorWebModelsIndxOfferModel(false, x.Sum(y => y.Notes), x.Key))//Sum but not mistake
                .OrderBy(x => x.Price)
                .ToList();

            // FirstOrDefault leaves either property null when its side has no offers.
            BestBid = sells.FirstOrDefault();
            BestAsk = buys.FirstOrDefault();

            // Rows pair levels by rank: with 3 bid levels and 1 ask level, 3 rows are made, and
            // rows 1 and 2 get null for the ask side.
            var len = Math.Max(sells.Count, buys.Count);
            var models = new List<OfferRowModel>(len);
            for (int i = 0; i < len; i++)
            {
                var row = new OfferRowModel(i < sells.Count ? sells[i] : null, i < buys.Count ? buys[i] : null);
                models.Add(row);
            }

            Items.Update(models);
        }
    }
}
