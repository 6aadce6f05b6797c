using System.Linq;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Extensions;
using TelleTix.Extensions;
using TelleTix.Models.TelsaNex;
using TelleTix.Pages;
using TelleTix.Views.TelsaNex;

namespace TelleTix.ViewModels.TelsaNex
{
    /// <summary>
    /// The history of one of the user's offers: the counter bids made on it, newest first. Item
    /// and Tool are set by the offer's details screen.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelsaNexThreeRowTemplateSelector>))]
    public class QueryCounterQueries : ListViewModelBase<CounterQueryListItem, QueryCounterQueriesModel>
    {
        public TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

        public TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }

        public QueryCounterQueries() : base(true, false)
        {
            Title = SR.TelsaNex_QueryCounterQueries_Title;
            UpdateType = 601;
        }

        protected override void SetupModel()
        {
            Model.QueryId = Item.Id;
            base.SetupModel();
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Queries
                .Connect()
                .Transform(p =>
                {
                    var tool = Model.Tools.Items.FirstOrDefault(x => x.Id == p.Type) ?? Tool;
                    return new CounterQueryListItem(tool, p.Id, p.AmountIn, p.AmountOut, p.GetMainRate(tool?.RateType ?? 1),
                        p.GetStateDescription(), p.Updated);
                })
                .Sort(SortExpressionComparer<CounterQueryListItem>.Descending(x => x.Updated)));
            base.BindModel();
        }
    }
}
