/*
 * Loads the trades of one Indx item between From and To and replaces the contents of Items with
 * the loaded list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.Indx
{
    public class TradesModel : Model
    {
        public int Id { get; set; }

        public DateTime To { get; set; }

        public DateTime From { get; set; }

        public SourceList<TalvoTorWebModelsIndxTradeModel> Items { get; } = new SourceList<TalvoTorWebModelsIndxTradeModel>();

        private readonly QuaritroUserModel _user;

        public TradesModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // The query is built again on each Load, so changes to Id, From or To take effect only
            // on the next call.
            var ds = _user.Indx.GetTrades(Id, From, To);
            await ds.Load(mode).ConfigureAwait(true);

            Items.Update(ds.ToList());
        }
    }
}
